/*
 * Draws a level-selection screen with Unity's immediate-mode GUI and opens the scene for the
 * chosen level. Start seeds five PlayerPrefs progress counters, one per environment, so that level
 * 1 is unlocked in each. OnGUI scales a 1024x768 layout to the screen, draws the background and a
 * back button, and calls the drawing method that matches the static environment string read from
 * EnvorimentSelection. Each of those methods shows eight slots that unlock once that environment's
 * counter reaches the slot number. A click writes the slot number to LevelSelected and starts a
 * coroutine that plays a click sound, shows a spinner, waits one second and loads a scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour {
	/// <summary>
	/// Per-axis factor from the 1024x768 design size to the real screen, rebuilt on every OnGUI
	/// call; z stays 1 so the GUI matrix never scales depth.
	/// </summary>
	Vector3 scale;
	public AudioClip btnaudio;
	public Texture bg;
	public GUIStyle back;
	public GUIStyle level1;
	public GUIStyle level2;
	public GUIStyle level3;
	public GUIStyle level4;
	public GUIStyle level5;
	public GUIStyle level6;
	public GUIStyle level7;
	public GUIStyle level8;
	public GUIStyle level9;
	public GUIStyle level10;
	public GUIStyle level11;
	public GUIStyle level12;
	public GUIStyle level13;
	public GUIStyle level14;
	public GUIStyle level15;
	/// <summary>
	/// Drawn in place of a slot whose level is not yet unlocked; the button it draws has its click
	/// result ignored.
	/// </summary>
	public GUIStyle Locked;
	/// <summary>
	/// Drawn over each unlocked slot at the same rectangle, after the clickable level button, so it
	/// renders on top of that button's style.
	/// </summary>
	public GUIStyle hover;
	
	/// <summary>
	/// Design resolution that every rectangle below is laid out in; OnGUI maps it to the screen,
	/// and both slot rows are placed relative to half of originalHeight, which is 384.
	/// </summary>
	private float originalWidth = 1024.0f;
	private float originalHeight = 768.0f;
	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a key that was never saved, so on a first run each counter
	/// becomes 1 and the first slot of every environment is unlocked; any stored value other than
	/// 0, including a negative one, is left as it is.
	/// </summary>
	void Start()
	{
		// The desert counter uses the bare key LevelCompleted, while the other four environments
		// append their name to it; Desert reads the same bare key.
		if(PlayerPrefs.GetInt("LevelCompleted") == 0)
		{
			PlayerPrefs.SetInt("LevelCompleted",1);
		}
		if(PlayerPrefs.GetInt("LevelCompletedJungle") == 0)
		{
			PlayerPrefs.SetInt("LevelCompletedJungle",1);
		}
		if(PlayerPrefs.GetInt("LevelCompletedStadium") == 0)
		{
			PlayerPrefs.SetInt("LevelCompletedStadium",1);
		}
		if(PlayerPrefs.GetInt("LevelCompletedMeadow") == 0)
		{
			PlayerPrefs.SetInt("LevelCompletedMeadow",1);
		}
		if(PlayerPrefs.GetInt("LevelCompletedGreen") == 0)
		{
			PlayerPrefs.SetInt("LevelCompletedGreen",1);
		}
	}
	/// <summary>
	/// Runs for every GUI event, possibly several times a frame, so the scale and the GUI matrix
	/// are set up afresh on each call; GUI.Button returns true only on the event that completes a
	/// click.
	/// </summary>
	void OnGUI () 
	{
		// Example: on a 1920x1080 screen the scale is 1.875 by 1.40625, so the back button at (20,
		// 90, 100, 90) lands at about (37.5, 126.6) and is 187.5 by 126.6 pixels; the axes scale
		// independently, so the layout stretches when the aspect ratio is not 4:3.
		scale.x = Screen.width/originalWidth; 
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		
		// GUI.matrix is global GUI state, so the previous matrix is kept here and put back at the
		// end; otherwise the scaling would carry over into GUI drawing that runs after this
		// method.
		var svMat = GUI.matrix;
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		// With the scaled matrix in place, a rectangle the size of the design resolution fills the
		// whole screen.
		GUI.DrawTexture(new Rect (0,0,originalWidth,originalHeight),bg);
		// Clicking back starts the coroutine that returns to MainMenu after one second; during
		// that second the rest of the screen keeps drawing and accepting clicks.
		if (GUI.Button (new Rect (20, 90, 100, 90), "", back)) 
		{	
			StartCoroutine(waitforMenu());
		}
		// An environment method runs only when the static string exactly matches one of the five
		// names (ordinal, case-sensitive comparison); any other value, including null, shows only
		// the background and the back button.
		if(EnvorimentSelection.str_Envoriment == "Desert")
		{
			Desert();
		}
		if(EnvorimentSelection.str_Envoriment == "Jungle")
		{
			Jungle();
		}
		if(EnvorimentSelection.str_Envoriment == "Stadium")
		{
			Stadium();
		}
		if(EnvorimentSelection.str_Envoriment == "Green")
		{
			Green();
		}
		if(EnvorimentSelection.str_Envoriment == "Meadow")
		{
			Meadow();
		}
		GUI.matrix = svMat;
	}
	/// <summary>
	/// Needs an AudioSource on this GameObject. PlayOneShot plays the click without replacing a
	/// clip already set on the source, and the one-second wait gives the sound time to play before
	/// the scene is replaced.
	/// </summary>
	IEnumerator waitforMenu()
	{
		GetComponent<AudioSource>().PlayOneShot(btnaudio,1F);
		// The spinner style is chosen before the indicator is started; this class never calls
		// StopActivityIndicator.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(1.0f);
		// Application.LoadLevel replaces the current scene with the named one, which destroys this
		// component along with the running coroutine.
		Application.LoadLevel("MainMenu");
	}
	/// <summary>
	/// Same sequence as waitforMenu, but it loads JungleGameScene; only Jungle starts it.
	/// </summary>
	IEnumerator waitforLevelJungle()
	{
		GetComponent<AudioSource>().PlayOneShot(btnaudio,1F);
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(1.0f);
		Application.LoadLevel("JungleGameScene");
	}
	/// <summary>
	/// Same sequence, loading DesertGameScene; only Desert starts it.
	/// </summary>
	IEnumerator waitforLevelDesert()
	{
		GetComponent<AudioSource>().PlayOneShot(btnaudio,1F);
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(1.0f);
		Application.LoadLevel("DesertGameScene");
	}
	/// <summary>
	/// Shared by Stadium, Meadow and Green. All three load 360GameScene, so the scene name alone
	/// does not show which of the three was picked, and LevelSelected carries only the slot number.
	/// </summary>
	IEnumerator waitforLevel360()
	{
		GetComponent<AudioSource>().PlayOneShot(btnaudio,1F);
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(1.0f);
		Application.LoadLevel("360GameScene");
	}
	/// <summary>
	/// Lays out eight slots in a four-by-two grid on the 1024x768 canvas. Columns sit at x 160,
	/// 300, 440 and 580, each 100 wide and 140 apart. Rows sit at y 284 and 404 (384 minus 100 and
	/// 384 plus 20), each 110 tall, leaving a 10-unit gap. Slot n unlocks when
	/// LevelCompletedStadium is at least n: for a stored value of 3, slots 1 to 3 are clickable and
	/// slots 4 to 8 show Locked.
	/// </summary>
	void Stadium () 
	{
		// Repeats the caller's environment test, so calling this method under another environment
		// draws nothing.
		if(EnvorimentSelection.str_Envoriment == "Stadium")
		{
			// The counter is read again for every slot on every GUI event. Because the thresholds
			// rise from 1 to 8, a value of 8 or more unlocks all slots and a value below 1 locks
			// all of them.
			if(PlayerPrefs.GetInt("LevelCompletedStadium") >= 1)
			{
				// The level button is drawn first so that it handles the click. The choice is
				// written to LevelSelected before the coroutine starts, so it is already stored
				// when the scene loads a second later.
				if (GUI.Button (new Rect (160, originalHeight/2 - 100, 100, 110), "", level1)) 
				{
					PlayerPrefs.SetInt("LevelSelected",1);
					StartCoroutine(waitforLevel360());
				}	
				// Overlay at the same rectangle, drawn after the real button so the hover style
				// renders over level1; its return value is discarded, so it never selects anything
				// by itself.
				GUI.Button (new Rect (160, originalHeight/2 -100, 100, 110), "", hover);
			}
			else
			{
				// A locked slot still draws as a button, but its result is ignored, so pressing it
				// does nothing.
				GUI.Button (new Rect (160, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedStadium") >= 2)
			{
				if (GUI.Button (new Rect (300, originalHeight/2 - 100 , 100, 110), "", level2)) 
				{
					PlayerPrefs.SetInt("LevelSelected",2);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (300, originalHeight/2 - 100, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (300, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedStadium") >= 3)
			{
				if (GUI.Button (new Rect (440, originalHeight/2 - 100, 100, 110), "", level3)) 
				{
					PlayerPrefs.SetInt("LevelSelected",3);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (440, originalHeight/2 - 100, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (440, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedStadium") >= 4)
			{
				if (GUI.Button (new Rect (580, originalHeight/2 - 100, 100, 110), "", level4)) 
				{
					PlayerPrefs.SetInt("LevelSelected",4);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (580, originalHeight/2 - 100, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (580, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			// The second row starts here: y is originalHeight/2 + 20, which is 404, just below the
			// first row's 284 + 110.
			if(PlayerPrefs.GetInt("LevelCompletedStadium") >= 5)
			{
				if (GUI.Button (new Rect (160, originalHeight/2 + 20, 100, 110), "", level5)) 
				{
					PlayerPrefs.SetInt("LevelSelected",5);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (160, originalHeight/2 + 20, 100, 110), "", hover);	
			}
			else
			{
				GUI.Button (new Rect (160, originalHeight/2 + 20, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedStadium") >= 6)
			{
				if (GUI.Button (new Rect (300, originalHeight/2 + 20, 100, 110), "", level6)) 
				{
					PlayerPrefs.SetInt("LevelSelected",6);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (300, originalHeight/2 + 20, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (300, originalHeight/2 + 20, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedStadium") >= 7)
			{
				if (GUI.Button (new Rect (440, originalHeight/2 + 20, 100, 110), "", level7)) 
				{
					PlayerPrefs.SetInt("LevelSelected",7);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (440, originalHeight/2 + 20, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (440, originalHeight/2 + 20, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedStadium") >= 8)
			{
				if (GUI.Button (new Rect (580, originalHeight/2 + 20, 100, 110), "", level8)) 
				{
					PlayerPrefs.SetInt("LevelSelected",8);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (580, originalHeight/2 + 20, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (580, originalHeight/2 + 20, 100, 110), "", Locked);
			}
		}
	}
	/// <summary>
	/// Same grid and unlock rule as Stadium, driven by LevelCompletedMeadow, and every slot also
	/// loads 360GameScene; only the counter key and the environment name differ.
	/// </summary>
	void Meadow () 
	{
		if(EnvorimentSelection.str_Envoriment == "Meadow")
		{
			// Example: with LevelCompletedMeadow at 1, which Start guarantees on a fresh install,
			// only this first slot is clickable.
			if(PlayerPrefs.GetInt("LevelCompletedMeadow") >= 1)
			{
				if (GUI.Button (new Rect (160, originalHeight/2 - 100, 100, 110), "", level1)) 
				{
					PlayerPrefs.SetInt("LevelSelected",1);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (160, originalHeight/2 -100, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (160, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedMeadow") >= 2)
			{
				if (GUI.Button (new Rect (300, originalHeight/2 - 100 , 100, 110), "", level2)) 
				{
					PlayerPrefs.SetInt("LevelSelected",2);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (300, originalHeight/2 - 100, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (300, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedMeadow") >= 3)
			{
				if (GUI.Button (new Rect (440, originalHeight/2 - 100, 100, 110), "", level3)) 
				{
					PlayerPrefs.SetInt("LevelSelected",3);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (440, originalHeight/2 - 100, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (440, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedMeadow") >= 4)
			{
				if (GUI.Button (new Rect (580, originalHeight/2 - 100, 100, 110), "", level4)) 
				{
					PlayerPrefs.SetInt("LevelSelected",4);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (580, originalHeight/2 - 100, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (580, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedMeadow") >= 5)
			{
				if (GUI.Button (new Rect (160, originalHeight/2 + 20, 100, 110), "", level5)) 
				{
					PlayerPrefs.SetInt("LevelSelected",5);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (160, originalHeight/2 + 20, 100, 110), "", hover);	
			}
			else
			{
				GUI.Button (new Rect (160, originalHeight/2 + 20, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedMeadow") >= 6)
			{
				if (GUI.Button (new Rect (300, originalHeight/2 + 20, 100, 110), "", level6)) 
				{
					PlayerPrefs.SetInt("LevelSelected",6);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (300, originalHeight/2 + 20, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (300, originalHeight/2 + 20, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedMeadow") >= 7)
			{
				if (GUI.Button (new Rect (440, originalHeight/2 + 20, 100, 110), "", level7)) 
				{
					PlayerPrefs.SetInt("LevelSelected",7);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (440, originalHeight/2 + 20, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (440, originalHeight/2 + 20, 100, 110), "", Locked);
			}
			// The last slot needs a counter of at least 8; no slot checks a higher value, so
			// counts above 8 change nothing on this screen.
			if(PlayerPrefs.GetInt("LevelCompletedMeadow") >= 8)
			{
				if (GUI.Button (new Rect (580, originalHeight/2 + 20, 100, 110), "", level8)) 
				{
					PlayerPrefs.SetInt("LevelSelected",8);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (580, originalHeight/2 + 20, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (580, originalHeight/2 + 20, 100, 110), "", Locked);
			}
		}
	}
	/// <summary>
	/// Identical to Meadow except that it reads LevelCompletedGreen; every unlocked slot stores its
	/// number and loads 360GameScene.
	/// </summary>
	void Green () 
	{
		if(EnvorimentSelection.str_Envoriment == "Green")
		{
			if(PlayerPrefs.GetInt("LevelCompletedGreen") >= 1)
			{
				if (GUI.Button (new Rect (160, originalHeight/2 - 100, 100, 110), "", level1)) 
				{
					PlayerPrefs.SetInt("LevelSelected",1);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (160, originalHeight/2 -100, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (160, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedGreen") >= 2)
			{
				if (GUI.Button (new Rect (300, originalHeight/2 - 100 , 100, 110), "", level2)) 
				{
					PlayerPrefs.SetInt("LevelSelected",2);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (300, originalHeight/2 - 100, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (300, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedGreen") >= 3)
			{
				if (GUI.Button (new Rect (440, originalHeight/2 - 100, 100, 110), "", level3)) 
				{
					PlayerPrefs.SetInt("LevelSelected",3);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (440, originalHeight/2 - 100, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (440, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedGreen") >= 4)
			{
				if (GUI.Button (new Rect (580, originalHeight/2 - 100, 100, 110), "", level4)) 
				{
					PlayerPrefs.SetInt("LevelSelected",4);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (580, originalHeight/2 - 100, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (580, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			// The bottom row reuses the top row's four x positions. Each slot's style is fixed, so
			// slot n always uses the levelN style whatever the environment.
			if(PlayerPrefs.GetInt("LevelCompletedGreen") >= 5)
			{
				if (GUI.Button (new Rect (160, originalHeight/2 + 20, 100, 110), "", level5)) 
				{
					PlayerPrefs.SetInt("LevelSelected",5);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (160, originalHeight/2 + 20, 100, 110), "", hover);	
			}
			else
			{
				GUI.Button (new Rect (160, originalHeight/2 + 20, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedGreen") >= 6)
			{
				if (GUI.Button (new Rect (300, originalHeight/2 + 20, 100, 110), "", level6)) 
				{
					PlayerPrefs.SetInt("LevelSelected",6);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (300, originalHeight/2 + 20, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (300, originalHeight/2 + 20, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedGreen") >= 7)
			{
				if (GUI.Button (new Rect (440, originalHeight/2 + 20, 100, 110), "", level7)) 
				{
					PlayerPrefs.SetInt("LevelSelected",7);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (440, originalHeight/2 + 20, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (440, originalHeight/2 + 20, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedGreen") >= 8)
			{
				if (GUI.Button (new Rect (580, originalHeight/2 + 20, 100, 110), "", level8)) 
				{
					PlayerPrefs.SetInt("LevelSelected",8);
					StartCoroutine(waitforLevel360());
				}	
				GUI.Button (new Rect (580, originalHeight/2 + 20, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (580, originalHeight/2 + 20, 100, 110), "", Locked);
			}
		}
	}
	/// <summary>
	/// Same grid and unlock rule, driven by LevelCompletedJungle, but a click starts
	/// waitforLevelJungle, so the selected slot opens JungleGameScene.
	/// </summary>
	void Jungle () 
	{
		if(EnvorimentSelection.str_Envoriment == "Jungle")
		{
			if(PlayerPrefs.GetInt("LevelCompletedJungle") >= 1)
			{
				if (GUI.Button (new Rect (160, originalHeight/2 - 100, 100, 110), "", level1)) 
				{
					PlayerPrefs.SetInt("LevelSelected",1);
					// The Jungle-specific coroutine is the only difference at this step from the
					// three environments that share 360GameScene.
					StartCoroutine(waitforLevelJungle());
				}	
				GUI.Button (new Rect (160, originalHeight/2 -100, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (160, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedJungle") >= 2)
			{
				if (GUI.Button (new Rect (300, originalHeight/2 - 100 , 100, 110), "", level2)) 
				{
					PlayerPrefs.SetInt("LevelSelected",2);
					StartCoroutine(waitforLevelJungle());
				}	
				GUI.Button (new Rect (300, originalHeight/2 - 100, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (300, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedJungle") >= 3)
			{
				if (GUI.Button (new Rect (440, originalHeight/2 - 100, 100, 110), "", level3)) 
				{
					PlayerPrefs.SetInt("LevelSelected",3);
					StartCoroutine(waitforLevelJungle());
				}	
				GUI.Button (new Rect (440, originalHeight/2 - 100, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (440, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedJungle") >= 4)
			{
				if (GUI.Button (new Rect (580, originalHeight/2 - 100, 100, 110), "", level4)) 
				{
					PlayerPrefs.SetInt("LevelSelected",4);
					StartCoroutine(waitforLevelJungle());
				}	
				GUI.Button (new Rect (580, originalHeight/2 - 100, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (580, originalHeight/2 - 100, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedJungle") >= 5)
			{
				if (GUI.Button (new Rect (160, originalHeight/2 + 20, 100, 110), "", level5)) 
				{
					PlayerPrefs.SetInt("LevelSelected",5);
					StartCoroutine(waitforLevelJungle());
				}	
				GUI.Button (new Rect (160, originalHeight/2 + 20, 100, 110), "", hover);	
			}
			else
			{
				GUI.Button (new Rect (160, originalHeight/2 + 20, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedJungle") >= 6)
			{
				if (GUI.Button (new Rect (300, originalHeight/2 + 20, 100, 110), "", level6)) 
				{
					PlayerPrefs.SetInt("LevelSelected",6);
					StartCoroutine(waitforLevelJungle());
				}	
				GUI.Button (new Rect (300, originalHeight/2 + 20, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (300, originalHeight/2 + 20, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedJungle") >= 7)
			{
				if (GUI.Button (new Rect (440, originalHeight/2 + 20, 100, 110), "", level7)) 
				{
					PlayerPrefs.SetInt("LevelSelected",7);
					StartCoroutine(waitforLevelJungle());
				}	
				GUI.Button (new Rect (440, originalHeight/2 + 20, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (440, originalHeight/2 + 20, 100, 110), "", Locked);
			}
			if(PlayerPrefs.GetInt("LevelCompletedJungle") >= 8)
			{
				if (GUI.Button (new Rect (580, originalHeight/2 + 20, 100, 110), "", level8)) 
				{
					PlayerPrefs.SetInt("LevelSelected",8);
					StartCoroutine(waitforLevelJungle());
				}	
				GUI.Button (new Rect (580, originalHeight/2 + 20, 100, 110), "", hover);
			}
			else
			{
				GUI.Button (new Rect (580, originalHeight/2 + 20, 100, 110), "", Locked);
			}
		}
	}
	/// <summary>
	/// Uses the bare LevelCompleted key and starts waitforLevelDesert. Unlike the other four
	/// methods, it does not re-check the environment string, so it draws its grid whenever it is
	/// called.
	/// </summary>
	void Desert () 
	{
		// Start sets this key to 1 when it reads 0, so on a fresh install slot 1 shows the level1
		// style with the hover overlay and the other seven slots show Locked.
		if(PlayerPrefs.GetInt("LevelCompleted") >= 1)
		{
			if (GUI.Button (new Rect (160, originalHeight/2 - 100, 100, 110), "", level1)) 
			{
				PlayerPrefs.SetInt("LevelSelected",1);
				StartCoroutine(waitforLevelDesert());
			}	
			GUI.Button (new Rect (160, originalHeight/2 -100, 100, 110), "", hover);
		}
		else
		{
			GUI.Button (new Rect (160, originalHeight/2 - 100, 100, 110), "", Locked);
		}
		if(PlayerPrefs.GetInt("LevelCompleted") >= 2)
		{
			if (GUI.Button (new Rect (300, originalHeight/2 - 100 , 100, 110), "", level2)) 
			{
				PlayerPrefs.SetInt("LevelSelected",2);
				StartCoroutine(waitforLevelDesert());
			}	
			GUI.Button (new Rect (300, originalHeight/2 - 100, 100, 110), "", hover);
		}
		else
		{
			GUI.Button (new Rect (300, originalHeight/2 - 100, 100, 110), "", Locked);
		}
		if(PlayerPrefs.GetInt("LevelCompleted") >= 3)
		{
			if (GUI.Button (new Rect (440, originalHeight/2 - 100, 100, 110), "", level3)) 
			{
				PlayerPrefs.SetInt("LevelSelected",3);
				StartCoroutine(waitforLevelDesert());
			}	
			GUI.Button (new Rect (440, originalHeight/2 - 100, 100, 110), "", hover);
		}
		else
		{
			GUI.Button (new Rect (440, originalHeight/2 - 100, 100, 110), "", Locked);
		}
		if(PlayerPrefs.GetInt("LevelCompleted") >= 4)
		{
			if (GUI.Button (new Rect (580, originalHeight/2 - 100, 100, 110), "", level4)) 
			{
				PlayerPrefs.SetInt("LevelSelected",4);
				StartCoroutine(waitforLevelDesert());
			}	
			GUI.Button (new Rect (580, originalHeight/2 - 100, 100, 110), "", hover);
		}
		else
		{
			GUI.Button (new Rect (580, originalHeight/2 - 100, 100, 110), "", Locked);
		}
		if(PlayerPrefs.GetInt("LevelCompleted") >= 5)
		{
			if (GUI.Button (new Rect (160, originalHeight/2 + 20, 100, 110), "", level5)) 
			{
				PlayerPrefs.SetInt("LevelSelected",5);
				StartCoroutine(waitforLevelDesert());
			}	
			GUI.Button (new Rect (160, originalHeight/2 + 20, 100, 110), "", hover);	
		}
		else
		{
			GUI.Button (new Rect (160, originalHeight/2 + 20, 100, 110), "", Locked);
		}
		if(PlayerPrefs.GetInt("LevelCompleted") >= 6)
		{
			if (GUI.Button (new Rect (300, originalHeight/2 + 20, 100, 110), "", level6)) 
			{
				PlayerPrefs.SetInt("LevelSelected",6);
				StartCoroutine(waitforLevelDesert());
			}	
			GUI.Button (new Rect (300, originalHeight/2 + 20, 100, 110), "", hover);
		}
		else
		{
			GUI.Button (new Rect (300, originalHeight/2 + 20, 100, 110), "", Locked);
		}
		if(PlayerPrefs.GetInt("LevelCompleted") >= 7)
		{
			if (GUI.Button (new Rect (440, originalHeight/2 + 20, 100, 110), "", level7)) 
			{
				PlayerPrefs.SetInt("LevelSelected",7);
				StartCoroutine(waitforLevelDesert());
			}	
			GUI.Button (new Rect (440, originalHeight/2 + 20, 100, 110), "", hover);
		}
		else
		{
			GUI.Button (new Rect (440, originalHeight/2 + 20, 100, 110), "", Locked);
		}
		// Final slot at (580, 404), the bottom-right corner of the grid; its right edge at x 680
		// and bottom edge at y 514 keep the grid inside the 1024x768 canvas.
		if(PlayerPrefs.GetInt("LevelCompleted") >= 8)
		{
			if (GUI.Button (new Rect (580, originalHeight/2 + 20, 100, 110), "", level8)) 
			{
				PlayerPrefs.SetInt("LevelSelected",8);
				StartCoroutine(waitforLevelDesert());
			}	
			GUI.Button (new Rect (580, originalHeight/2 + 20, 100, 110), "", hover);
		}
		else
		{
			GUI.Button (new Rect (580, originalHeight/2 + 20, 100, 110), "", Locked);
		}
	}
}
