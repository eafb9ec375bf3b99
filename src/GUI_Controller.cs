using UnityEngine;
using UnityEngine.UI;

public class GUI_Controller : MonoBehaviour {

	// Generic Panel Variables
	private Vector3 scale;
	public AudioClip btnaudio;

	// Game State Variables
	public static bool gameover = true;
	public static string hint1;
	public static string hint2;
	public static string hintDistance;
	public static string hintWind;
	public static bool pause;
	public static bool resume;
	public static bool missionfailed;
	public static bool missionsuccess;

	// GUI Styles
	public GUIStyle empty;
	public GUIStyle btnstyle;
	public GUIStyle homestyle;
	public GUIStyle resumestyle;
	public GUIStyle retrystyle;
	public GUIStyle nextstyle;
	public GUIStyle startstyle;
	public GUIStyle textstyle;
	public Texture pausetext;
	public Texture pausedbg;
	public Texture completedbg;
	public Texture failedbg;
	public Texture hintbg;
	public Texture pausedtext;
	public Texture completedtext;
	public Texture failedtext;
	public Texture hinttext;
	private int level;

	// Screen References
	public GameObject textureObject;
	public GameObject scope;
	public GameObject actioncam;
	private float originalWidth = 1024f;
	private float originalHeight = 768f;

	private bool start = true;

	private int savedlevel = 1;

	/// <summary>
	/// Static flags outlive a scene reload, so they are reset here each time the scene loads, and
	/// timeScale is set back to 1.
	/// </summary>
	private void Awake() {
		textureObject.SetActive (false);
		scope.SetActive (false);
		start = true;
		gameover = true;
		Time.timeScale = 1f;
		pause = false;
		resume = true;
		missionfailed = false;
		missionsuccess = false;
	}
	private void Start() {
		// GameObject.Find returns null when no object named "admob" exists, so this call then
		// throws.
		GameObject.Find ("admob").SendMessage ("RequestInterstitial");
	}

	private void OnGUI() {

		//Scales the GUI to fit devices different screen resolutions
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		var svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);

		//Hides the overlays when the game is over, otherwise shows the texture while the action camera is off
		if (gameover == true) {
			textureObject.SetActive (false);
			scope.SetActive (false);
		}
		else if (!actioncam.GetComponent <Camera>().enabled) {
			// Only the game-over branch above hides the texture again; turning the action camera
			// back on leaves it shown.
			textureObject.SetActive (true);
		}

		//Checks if it is the start value
		if (start == true) {
			
			//Positions of the various components in the Hint Panel
			GUI.DrawTexture (new Rect (0, 0, originalWidth, originalHeight), hintbg);
			GUI.DrawTexture (new Rect (340, 145, 400, 47), hinttext);
			GUI.Label (new Rect (originalWidth /2 - 220, originalHeight /2 - 90, 450, 100), hint1, textstyle);
			GUI.Label (new Rect (originalWidth /2 - 250, originalHeight /2 - 50, 450, 100), hint2, textstyle);
			GUI.Label (new Rect (originalWidth /2 - 250, originalHeight /2 - 10, 450, 100), hintDistance, textstyle);
			GUI.Label (new Rect (originalWidth /2 - 250, originalHeight /2 + 30, 450, 100), hintWind, textstyle);


			//if the Hint Panel Start Button is Clicked, the game will start
			if (GUI.Button (new Rect (originalWidth /2 - 90, originalHeight /2 + 180, 204, 88), string.Empty, startstyle)) {
				start  = false;
				gameover = false;
			}
		}

		//If it is not the start
		if (start == false) {

			//If mission is completed, it will store this information into the memory for this particular environment
			if (missionsuccess == true) {

				// Setting gameover hides the overlays from the next OnGUI call onward.
				gameover = true;

				//If it is Desert Environment
				if (EnvorimentSelection.str_Envoriment == "Desert") {

					// Progress stores the level after the selected one, e.g. finishing level 3
					// stores 4. It only rises, so replaying an earlier level keeps the higher
					// value. A missing key reads as 0.
					int selectedLevel = PlayerPrefs.GetInt ("LevelSelected");
					int newLevel = selectedLevel+1;
					if (PlayerPrefs.GetInt ("LevelCompleted") < newLevel) {
						PlayerPrefs.SetInt ("LevelCompleted", newLevel);
					}
				}

				//If it is Jungle Environment
				if (EnvorimentSelection.str_Envoriment == "Jungle") {				

					int selectedLevel = PlayerPrefs.GetInt ("LevelSelected");
					int newLevel = selectedLevel+1;
					if (PlayerPrefs.GetInt ("LevelCompletedJungle") < newLevel) {
						PlayerPrefs.SetInt ("LevelCompletedJungle", newLevel);
					}
				}

				//If it is Stadium Environment
				if (EnvorimentSelection.str_Envoriment == "Stadium") {

					int selectedLevel = PlayerPrefs.GetInt ("LevelSelected");
					int newLevel = selectedLevel+1;
					if (PlayerPrefs.GetInt ("LevelCompletedStadium") < newLevel) {
						PlayerPrefs.SetInt ("LevelCompletedStadium", newLevel);
					}
				}

				//If it is Green Environment
				if (EnvorimentSelection.str_Envoriment == "Green") {

					int selectedLevel = PlayerPrefs.GetInt ("LevelSelected");
					int newLevel = selectedLevel+1;
					if (PlayerPrefs.GetInt ("LevelCompletedGreen") < newLevel) {
						PlayerPrefs.SetInt ("LevelCompletedGreen", newLevel);
					}
				}	

				//If it is Meadow Environment
				if (EnvorimentSelection.str_Envoriment == "Meadow") {

					int selectedLevel = PlayerPrefs.GetInt ("LevelSelected");
					int newLevel = selectedLevel+1;
					if (PlayerPrefs.GetInt ("LevelCompletedMeadow") < newLevel) {
						PlayerPrefs.SetInt ("LevelCompletedMeadow", newLevel);
					}
				}

				//Completed Panel Position and buttons
				GUI.DrawTexture (new Rect (0, 0, originalWidth, originalHeight), completedbg);
				GUI.DrawTexture (new Rect (340, 145, 400, 47), completedtext);
			
				//If it is not the last level and the Next Level Button is pressed, it will increase the key in saving LevelSelected for the next play
				if (PlayerPrefs.GetInt ("LevelSelected") < 8 && GUI.Button (new Rect (originalWidth / 2 - 90, originalHeight / 2 - 70, 208, 80), string.Empty, nextstyle)) {

					int selectedLevel = PlayerPrefs.GetInt ("LevelSelected");
					int newLevel = selectedLevel+1;
					// Next reloads the same scene, so the next level depends only on the raised
					// LevelSelected.
					PlayerPrefs.SetInt ("LevelSelected", newLevel);

					Application.LoadLevel (Application.loadedLevel);
					GameObject.Find ("admob").SendMessage ("ShowInterstitial");
				}

				//If Retry button pressed, it will reload the same level
				if (GUI.Button (new Rect (originalWidth /2 - 90, originalHeight /2 + 30, 208, 80), string.Empty, retrystyle)) {
					GetComponent<AudioSource> ().PlayOneShot (btnaudio);
					// The indicator is started before LoadLevel so it spins while the scene loads.
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
					Handheld.StartActivityIndicator();
					Application.LoadLevel (Application.loadedLevel);
				}

				//If Home button pressed, it will send player to Main Menu
				if (GUI.Button (new Rect (originalWidth /2 - 90, originalHeight /2 + 130, 208, 80), string.Empty, homestyle)) {
					GetComponent<AudioSource> ().PlayOneShot (btnaudio);
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
					Handheld.StartActivityIndicator();
					Application.LoadLevel ("MainMenu");
					GameObject.Find ("admob").SendMessage ("ShowInterstitial");
				}
				
				GameObject.Find ("admob").SendMessage ("ShowInterstitial");
			}
			//If the mission fails, it will go to the failed panel for retry or home
			if (missionfailed == true) {
				gameover = true;
				GameObject.Find ("admob").SendMessage ("ShowInterstitial");
				GUI.DrawTexture (new Rect (0, 0, originalWidth, originalHeight), failedbg);
				GUI.DrawTexture (new Rect (340, 145, 400, 47), failedtext);

				//If Retry button pressed, it will reload the same level
				if (GUI.Button (new Rect (originalWidth / 2 - 90, originalHeight / 2 - 50, 208, 80), string.Empty, retrystyle)) { 
					GetComponent<AudioSource> ().PlayOneShot (btnaudio);
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
					Handheld.StartActivityIndicator();
					Application.LoadLevel (Application.loadedLevel);
				}

				//If Home button pressed, it will send player to Main Menu
				if (GUI.Button (new Rect (originalWidth /2 - 90, originalHeight /2 + 80, 208, 80), string.Empty, homestyle)) {
					GetComponent<AudioSource> ().PlayOneShot (btnaudio);
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
					Handheld.StartActivityIndicator();
					Application.LoadLevel ("MainMenu");
					GameObject.Find ("admob").SendMessage ("ShowInterstitial");
				}
			}
		}
		// Restoring the saved matrix keeps this scaling from reaching other OnGUI code.
		GUI.matrix = svMat;
	}
}
