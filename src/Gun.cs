using UnityEngine;

/// <summary>
/// One gun: its scope zoom, the field of view it gives the camera, and its shot.
/// </summary>
public class Gun : MonoBehaviour
{
	public static bool gunzoom;	// true while the scope is zoomed

	public Camera cam;
	public GameObject scope;
	public AudioClip shotSound;
	public float[] zoomSteps = {40f, 25f, 15f};	// field of view of each zoom step
	public int normal = 60;
	public float smooth = 5;
	public float fireInterval = 1f;
	public int reward = 100;
	private int zoomStep;
	private float nextShot;

	void Start()
	{
		// The static flag outlives a scene load, so each gun starts unzoomed.
		gunzoom = false;
	}

	void Update()
	{
		// Each frame covers part of the gap, so the field of view eases toward the zoom step
		// while zoomed and back toward normal otherwise.
		float target = gunzoom ? zoomSteps[zoomStep] : normal;
		cam.fieldOfView = Mathf.Lerp (cam.fieldOfView, target, Time.deltaTime * smooth);
	}

	public void Zoom()
	{
		gunzoom = !gunzoom;
		scope.SetActive (gunzoom);
	}

	// Steps along zoomSteps, held at both ends.
	public void ZoomAdjust(int delta)
	{
		zoomStep = Mathf.Clamp (zoomStep + delta, 0, zoomSteps.Length - 1);
	}

	// At most one shot per fireInterval, since the shoot button calls this every frame it is
	// held. The shot is a ray along the camera's view; a target ("Enemy") it hits is killed.
	public void Shoot()
	{
		if (Time.time < nextShot)
			return;
		nextShot = Time.time + fireInterval;
		cam.GetComponent<AudioSource> ().PlayOneShot (shotSound);
		RaycastHit hit;
		if (Physics.Raycast (cam.transform.position, cam.transform.forward, out hit) && hit.collider.tag == "Enemy")
		{
			hit.collider.gameObject.SetActive (false);
			FPSInputController.killedenemy++;
			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + reward);
		}
	}
}
