// The scenes as the Unity editor would hold them, built with the real scripts and the inspector
// values they need. Art and sounds are blank placeholders named after their fields.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		Player.AddScene("MainMenu", () =>
		{
			// The gun on show, without the game's buttons: the menu's Zoom and Fire reach it.
			FPSInputController rig = Rig();
			rig.btn_GUITexture.enabled = rig.hold_GUITexture.enabled = false;
			Script<MenuController>("MenuController");
		});
		Player.AddScene("EnvorimentSelection", () => Script<EnvorimentSelection>("EnvorimentSelection"));
		Player.AddScene("LevelSelection", () => Script<LevelSelection>("LevelSelection"));
		foreach (string scene in new[] { "DesertGameScene", "JungleGameScene", "360GameScene" })
			Player.AddScene(scene, Game);
	}

	// A script on an object of its own with an AudioSource for its clicks.
	static T Script<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject o = new GameObject(name);
		o.AddComponent<AudioSource>();
		return Dress(o.AddComponent<T>());
	}

	// Gives each empty Texture, AudioClip and GUIStyle field a placeholder named after the field.
	static T Dress<T>(T script)
	{
		foreach (FieldInfo f in typeof(T).GetFields().Where(f => f.GetValue(script) == null))
		{
			if (f.FieldType == typeof(Texture))
				f.SetValue(script, new Texture { name = f.Name });
			if (f.FieldType == typeof(AudioClip))
				f.SetValue(script, new AudioClip { name = f.Name });
			if (f.FieldType == typeof(GUIStyle))
				f.SetValue(script, new GUIStyle { name = f.Name });
		}
		return script;
	}

	static Texture[] Art(string field, int count)
	{
		return Enumerable.Range(0, count).Select(i => new Texture { name = field + "[" + i + "]" }).ToArray();
	}

	// A screen picture; pixelInset is in pixels with the bottom-left origin.
	static GUITexture Picture(string name, Rect pixelInset, Texture texture)
	{
		GUITexture picture = new GameObject(name).AddComponent<GUITexture>();
		picture.pixelInset = pixelInset;
		picture.texture = texture;
		return picture;
	}

	// The player rig, the same in the main menu and the game scenes: the camera at the origin
	// looking along z, two guns, the shoot and hold buttons, the binoculars' view and the wind text.
	static FPSInputController Rig()
	{
		GameObject player = new GameObject("Player");
		Camera cam = player.AddComponent<Camera>();
		player.AddComponent<AudioSource>();
		GunHanddle handdle = player.AddComponent<GunHanddle>();
		FPSInputController input = Dress(player.AddComponent<FPSInputController>());
		Rect full = new Rect(0, 0, 1024, 768);
		input.cam = cam;
		input.scope = Picture("scope", full, new Texture { name = "scope" }).gameObject;
		input.textureObject = Picture("textureObject", full, new Texture { name = "textureObject" }).gameObject;
		input.gun = new GameObject[2];
		handdle.guns = new Gun[2];
		for (int i = 0; i < 2; i++)
		{
			input.gun[i] = new GameObject("gun" + (i + 1));
			input.gun[i].transform.parent = player.transform;
			handdle.guns[i] = Dress(input.gun[i].AddComponent<Gun>());
			handdle.guns[i].cam = cam;
			handdle.guns[i].scope = input.scope;
		}
		input.btn_Textures = Art("btn_Textures", 2);
		input.btn_GUITexture = Picture("shoot", new Rect(883, 31, 120, 140), input.btn_Textures[0]);
		input.hold_Textures = Art("hold_Textures", 5);
		input.hold_GUITexture = Picture("hold", new Rect(10, 326, 112, 112), input.hold_Textures[0]);
		input.zoomtexture = Picture("zoomtexture", full, new Texture { name = "zoomtexture" });
		input.scope.SetActive(false);
		input.textureObject.SetActive(false);
		input.windText = new GameObject("windText");
		input.windText.AddComponent<Text>();
		return input;
	}

	// A game scene: the rig, the mission panels, the eight levels and the ad object.
	static void Game()
	{
		FPSInputController input = Rig();
		GameObject actioncam = new GameObject("actioncam");
		actioncam.AddComponent<Camera>().enabled = false;
		GUI_Controller panels = Script<GUI_Controller>("GUI_Controller");
		panels.textureObject = input.textureObject;
		panels.scope = input.scope;
		panels.actioncam = actioncam;
		LevelController levels = new GameObject("LevelController").AddComponent<LevelController>();
		levels.cam = input.cam;
		levels.levels = new GameObject[8];
		for (int l = 1; l <= 8; l++)
		{
			GameObject level = levels.levels[l - 1] = new GameObject("level" + l);
			// Three targets 1 x 2 x 1 m: straight ahead at 20 + 10 l metres, then 6 m to the right
			// and left, 10 and 20 m farther.
			for (int t = 0; t < 3; t++)
			{
				GameObject target = new GameObject("target" + l + "." + (t + 1));
				target.tag = "Enemy";
				target.transform.parent = level.transform;
				target.transform.position = new Vector3(t == 0 ? 0 : t == 1 ? 6 : -6, 0, 20 + 10 * l + 10 * t);
				target.AddComponent<BoxCollider>().size = new Vector3(1, 2, 1);
			}
		}
		new GameObject("admob").AddComponent<Admob>();
	}
}
