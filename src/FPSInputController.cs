/*
 * Turns touches and IMGUI buttons into sniper actions on the FPSController and GunHanddle on the
 * same object: shooting, a timed breath hold, drag aiming, binocular zoom and the wind readout.
 * Outside the main menu, Update runs the game logic each frame. In the main menu it only forwards
 * the one-shot zoom and fire flags that MenuController raises. OnGUI draws the score, objectives
 * and buttons in a 1024x768 layout scaled to the screen. The binocular button in OnGUI sets
 * binoculars and zoomClick, and Update reads binoculars to hide the shoot and hold textures.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Unity adds an FPSController if it is missing, so the GetComponent in Awake finds one; GunHanddle
/// is not required this way.
/// </summary>
[RequireComponent(typeof(FPSController))]

public class FPSInputController : MonoBehaviour
{

	private GunHanddle gunHanddle;	//manage gun

	private FPSController FPSmotor;
	private TouchScreenVal touchMove;
	private TouchScreenVal touchAim;
	private TouchScreenVal touchShoot;
	private TouchScreenVal touchZoom;
	public float originalWidth = 1024;  // set your original width
	public float originalHeight = 768;  // set your original height
	public Vector3 scale;
	public GUITexture btn_GUITexture;
	public Texture[] btn_Textures;
	public GUITexture hold_GUITexture;
	public Texture[] hold_Textures;
	private bool binoculars = false;

	public Camera cam;
	public GUITexture zoomtexture;
	public GameObject[] gun;
	public int zoom = 20;
	public int normal = 60;
	public float smooth = 5;
	private bool zoomClick = false;
	public GUIStyle zoomButton;
	public GUIStyle shootstyle;
	public GUIStyle slider, thumb;
	public GUIStyle binobtn;
	public GUIStyle timestyle;
	public GUIStyle textstyle;

	private bool holdbreath = false;
	public float vSliderValue = 60.0f;
	/// <summary>
	/// Length of one breath hold in whole seconds, copied into time_Limit each time a hold starts.
	/// </summary>
	private int holdtime = 30;
	private float holdStart;
	/// <summary>
	/// Seconds left in the current hold; Update uses it to pick one of five hold_Textures, each
	/// band five seconds wide.
	/// </summary>
	private int timeCount;
	public static int windforce;
	public GameObject windText;
	public Texture counttexture;
	private int time_Limit = 5;

	public static int totalenemy;
	public static int killedenemy;

	public GameObject textureObject;
	public GameObject scope;
	void Start()
	{
		killedenemy = 0;
		windText.SetActive (false);
		windforce = Random.Range (50, -50);
		// Wind is shown as a tenth of windforce with a direction arrow: -23 gives "Wind : < 2.3"
		// and 17 gives "Wind : > 1.7".
		GUI_Controller.hintWind = "Wind : " + (windforce < 0 ? "< " + (-windforce / 10f) : "> " + (windforce / 10f));
		binoculars = false;
		zoomClick = false;
		zoomtexture.enabled = false;
		Application.targetFrameRate = 60;
		// The left half of the screen takes the drags that Update passes to FPSmotor.Aim.
		touchMove = new TouchScreenVal(new Rect(0, 0,(Screen.width / 2), Screen.height));
		touchAim = new TouchScreenVal( new Rect(Screen.width / 2, 0, Screen.width, Screen.height));
		touchShoot = new TouchScreenVal(new Rect(Screen.width - 100, Screen.height - 100, 100, 100));
		touchZoom = new TouchScreenVal(new Rect(Screen.width - 400, Screen.height - 200, 200, 200));
		
	}

	void Awake()
	{
		FPSmotor = GetComponent<FPSController>();
		gunHanddle = GetComponent<GunHanddle> ();
		
	}


	IEnumerator waitforWin()
	{
		textureObject.SetActive (false);
		scope.SetActive (false);
		yield return new WaitForSeconds (1.5f);
		GUI_Controller.missionsuccess = true;
	}

	void Update()
	{
		if (Application.loadedLevelName != "MainMenu") //Normales Spiel
		{
			// Checked every frame; the coroutine hides the texture and scope objects, then sets
			// missionsuccess after 1.5 seconds.
			if (killedenemy >= totalenemy)
				StartCoroutine (waitforWin());
			if (!GUI_Controller.gameover)
			{
			if (binoculars) 
			{
				btn_GUITexture.enabled = false;
				hold_GUITexture.enabled = false;
			} else
			{
				hold_GUITexture.enabled = true;

				// With timeCount 22 this picks index 3, and with 8 it picks index 0; a negative
				// count matches no branch, so the texture stays as it was.
				if (timeCount > 25)
				{
					hold_GUITexture.texture = hold_Textures[4];
				} else if (timeCount > 20)
				{
					hold_GUITexture.texture = hold_Textures[3];
				} else if (timeCount > 15)
				{
					hold_GUITexture.texture = hold_Textures[2];
				} else if (timeCount > 10)
				{
					hold_GUITexture.texture = hold_Textures[1];
				} else if (timeCount >= 0)
				{
					hold_GUITexture.texture = hold_Textures[0];
				}
			}
		
		
		
		
			if (Input.touchCount > 0)
			{
				
				foreach (Touch touch in Input.touches)
				{
					if (touch.phase == TouchPhase.Began && btn_GUITexture.HitTest(touch.position))
					{
						btn_GUITexture.texture = btn_Textures[1];
					} 
					if  (touch.phase == TouchPhase.Ended && btn_GUITexture.HitTest(touch.position))
					{
						btn_GUITexture.texture = btn_Textures[0];
					}

					// This test ignores the touch phase, so a finger resting on the button calls
					// Shoot on every frame it is down.
					if (btn_GUITexture.HitTest(touch.position))
					{
						//直接調用射擊
						gunHanddle.Shoot();
					}

					if (touch.phase == TouchPhase.Began && hold_GUITexture.HitTest(touch.position))
				    {		
						// While a hold is running, a second tap does not restart the timer.
						if (!holdbreath)
						{
							
							// The hold opens with Holdbreath(0f), and the timer below closes it
							// with Holdbreath(1f).
							FPSmotor.Holdbreath (0f);
							holdStart = Time.time;
							time_Limit = holdtime;
							holdbreath = true;
						}
				    }
				}
			}

			if (holdbreath)
			{
				// Whole seconds held so far, with each time truncated before subtracting. With holdStart
				// = 12.7 and Time.time = 20.3 this gives 20 - 12 = 8, and the next line turns it
				// into 30 - 8 = 22 seconds left.
				timeCount = (int)Time.time - (int)holdStart; 
				timeCount = time_Limit - timeCount;
				// At zero or below the hold ends; timeCount keeps its last value, which the
				// texture choice above reads.
				if (timeCount <= 0)
				{
					FPSmotor.Holdbreath (1f);
					holdbreath = false;
				}
			}

			// Drag aiming pauses while ObjectRotator.windrotation is set.
			if (!ObjectRotator.windrotation)
			{
				Vector2 touchGetDirection = touchMove.OnDragDirection(true);
				FPSmotor.Aim (touchGetDirection);
			}

			Vector2 touchMoveDirection = touchMove.OnTouchDirection (false);

			}

		} else //Hauptmenü
		{
			// Each menu flag is cleared after one call, so one press acts only once.
			if (MenuController.menuZoom)
			{
				gunHanddle.Zoom ();
				Debug.Log ("debug of zoom called");
				MenuController.menuZoom = false;
			}
			if (MenuController.menuFire)
			{
				gunHanddle.Shoot ();
				MenuController.menuFire = false;
			}

		}
	}
	void OnGUI() 
	{
		if (Application.loadedLevelName != "MainMenu") 
		{
			// A 2048x1536 screen gives scale (2, 2, 1), so every rect below is written in 1024x768
			// units.
			scale.x = Screen.width/originalWidth; // calculate hor scale
			scale.y = Screen.height/originalHeight; // calculate vert scale
			scale.z = 1;
			var svMat = GUI.matrix; // save current matrix
			// substitute matrix - only scale is altered from standard
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

			if (!GUI_Controller.gameover)
			{
				// The score is the "Cash" value stored in PlayerPrefs.
				GUI.Label(new Rect((originalWidth-125)/2, originalHeight - 140, 250, 70),"Score :"+PlayerPrefs.GetInt("Cash")+" $", textstyle);
				GUI.Label(new Rect((originalWidth-175)/2, originalHeight - 90, originalHeight-350, 70),"Objectives :"+killedenemy.ToString()+" / "+totalenemy.ToString(),textstyle);

			if (!Gun.gunzoom) 
			{
				
					windText.SetActive (false);
					// Each press flips binoculars and sets zoomClick, which turns on the zoom
					// block below.
					if (GUI.Button(new Rect(10f, 200f,112, 112), string.Empty, binobtn)) 
					{
							binoculars = !binoculars;
							zoomClick = true;
					}
					
				 
			}

			if (Gun.gunzoom)
			{
				windText.SetActive (true);

				
				if (windforce < 0)
				{
					float result = -windforce / 10f;
					windText.GetComponent<Text>().text = " < "+result;
					windText.GetComponent<Text>().color = Color.red;
				}
				else
				{
					float result = windforce / 10f;
					windText.GetComponent<Text>().text = " > "+result;
					windText.GetComponent<Text>().color = Color.white;
				}

			}			



			if (zoomClick) 
			{
				// The left end is 60 and the right end is 10, so sliding right narrows the field
				// of view and zooms in.
				vSliderValue = GUI.HorizontalSlider(new Rect(originalWidth/2-200, originalHeight-80, 400, 60),vSliderValue, 60.0f, 10.0f, slider, thumb);
			
				if (binoculars)
				{
					 
					// PlayerPrefs "Gun" counts from 1, so one is subtracted to index the gun
					// array.
					gun[PlayerPrefs.GetInt("Gun") - 1].SetActive(false);
				
					zoomtexture.enabled = true;//show scope
					// Each call moves the view a fraction Time.deltaTime * smooth of the way to
					// the target: with smooth 5 and 0.016 s that is 0.08, so 60 toward 20 moves
					// 3.2 degrees.
					cam.fieldOfView = Mathf.Lerp (cam.fieldOfView, vSliderValue, Time.deltaTime * smooth);//use to zoom
				} else
				{
					cam.fieldOfView = Mathf.Lerp (cam.fieldOfView, normal, Time.deltaTime * smooth);
					zoomtexture.enabled = false;//hide scope
					gun[PlayerPrefs.GetInt("Gun") - 1].SetActive(true);
					// Clearing zoomClick stops this block until the next binocular press.
					zoomClick = false;
				}
					
			}


			if (!binoculars)
			{
				// The return value is ignored; shots come from the touch test on btn_GUITexture in
				// Update.
				GUI.Button(new Rect(originalWidth - 141, originalHeight - 171, 120, 140), string.Empty, shootstyle);
				if (GUI.Button(new Rect(originalWidth - 140, originalHeight/2 +40, 110, 120), string.Empty, zoomButton)) 
				{
					gunHanddle.Zoom();
					gunHanddle.ZoomAdjust(1);
					PlayerPrefs.SetInt("Zoom",1);
				}
			}

			}

			// The saved matrix is restored so later GUI drawing is not scaled.
			GUI.matrix = svMat; // restore matrix
		}
	}
}
