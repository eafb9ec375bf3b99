using UnityEngine;
using System.Collections;

/// <summary>
/// Main menu drawn with IMGUI in a fixed 1024x768 reference space. Play opens the arena
/// selection; Zoom and Fire are handed to the gun on show by FPSInputController.
/// </summary>
public class MenuController : MonoBehaviour {
	Vector3 scale;
	public AudioClip btnaudio;
	public Texture bg;
	public GUIStyle play;
	public GUIStyle zoom;
	public GUIStyle fire;

	// Set by the buttons; FPSInputController hands each to the gun once and clears it.
	public static bool menuZoom;
	public static bool menuFire;

	private float originalWidth = 1024.0f;
	private float originalHeight = 768.0f;

	void OnGUI ()
	{
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		var svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

		GUI.DrawTexture(new Rect (0,0,originalWidth,originalHeight),bg);
		if (GUI.Button (new Rect (originalWidth/2 - 100, originalHeight/2 + 100, 200, 90), "", play))
		{
			StartCoroutine(waitforPlay());
		}
		if (GUI.Button (new Rect (20, originalHeight - 130, 110, 110), "", zoom))
		{
			menuZoom = true;
		}
		if (GUI.Button (new Rect (originalWidth - 130, originalHeight - 130, 110, 110), "", fire))
		{
			menuFire = true;
		}
		GUI.matrix = svMat;
	}
	/// <summary>
	/// Plays the click, shows the large spinner, then waits one second before the arena selection.
	/// </summary>
	IEnumerator waitforPlay()
	{
		GetComponent<AudioSource>().PlayOneShot(btnaudio,1F);
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(1.0f);
		Application.LoadLevel("EnvorimentSelection");
	}
}
