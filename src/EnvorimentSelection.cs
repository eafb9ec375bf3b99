using UnityEngine;
using System.Collections;

/// <summary>
/// Arena picker drawn with IMGUI in a fixed 1024x768 reference space. The picked arena is kept
/// in str_Envoriment for LevelSelection and GUI_Controller.
/// </summary>
public class EnvorimentSelection : MonoBehaviour {
	Vector3 scale;
	public AudioClip btnaudio;
	public Texture bg;
	public GUIStyle desert;
	public GUIStyle jungle;
	public GUIStyle stadium;
	public GUIStyle green;
	public GUIStyle meadow;

	// One of "Desert", "Jungle", "Stadium", "Green" or "Meadow".
	public static string str_Envoriment;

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
		// One row of five buttons, x stepping by 190 from 47.
		Arena (47, "Desert", desert);
		Arena (237, "Jungle", jungle);
		Arena (427, "Stadium", stadium);
		Arena (617, "Green", green);
		Arena (807, "Meadow", meadow);
		GUI.matrix = svMat;
	}

	void Arena (float x, string envoriment, GUIStyle style)
	{
		if (GUI.Button (new Rect (x, originalHeight/2 - 100, 170, 200), "", style))
		{
			str_Envoriment = envoriment;
			StartCoroutine(waitforLevelSelection());
		}
	}
	/// <summary>
	/// Plays the click, shows the large spinner, then waits one second before the level selection.
	/// </summary>
	IEnumerator waitforLevelSelection()
	{
		GetComponent<AudioSource>().PlayOneShot(btnaudio,1F);
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(1.0f);
		Application.LoadLevel("LevelSelection");
	}
}
