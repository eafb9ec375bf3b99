using UnityEngine;

/// <summary>
/// Turns the player's view (this object holds the camera) by the aim drag, and sways it while
/// the player breathes.
/// </summary>
public class FPSController : MonoBehaviour
{
	public float sensitivity = 0.1f;	// degrees per pixel dragged
	public float maxPitch = 60f;
	public float sway = 0.1f;	// degrees of breathing sway at full breath
	private float yaw;
	private float pitch;
	private float breath = 1f;

	void Update()
	{
		Turn ();
	}

	// Yaw follows delta.x and pitch delta.y (dragging up looks up), pitch held within maxPitch.
	public void Aim(Vector2 delta)
	{
		yaw += delta.x * sensitivity;
		pitch = Mathf.Clamp (pitch - delta.y * sensitivity, -maxPitch, maxPitch);
		Turn ();
	}

	// 1 breathes with full sway, 0 holds the aim steady.
	public void Holdbreath(float val)
	{
		breath = val;
	}

	void Turn()
	{
		float s = sway * breath;
		transform.rotation = Quaternion.Euler (pitch + s * Mathf.Sin (Time.time * 1.3f), yaw + s * Mathf.Sin (Time.time * 0.7f), 0);
	}
}
