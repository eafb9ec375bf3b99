// Stand-in for the Unity engine: the player loop (scenes, Awake / Start / Update / coroutines /
// OnGUI, time), touch input, IMGUI hit tests, PlayerPrefs and the device calls. Events a user
// would notice are reported as text in Player.events; Player.ScreenList tells what was drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Player
	{
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public float wakeAt; public int frame; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static readonly List<string> drawn = new List<string>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<string> scenes = new List<string>();
		static readonly List<Action> builders = new List<Action>();
		static int frame, toLoad = -1;
		static bool loading;

		/// <summary>What happened since the host last cleared it: scene loads, sounds, prefs, ads, logs.</summary>
		public static readonly List<string> events = new List<string>();

		public static void Report(string e) { events.Add(e); }

		/// <summary>Registers a scene in build order; build creates its objects.</summary>
		public static void AddScene(string name, Action build)
		{
			scenes.Add(name);
			builders.Add(build);
		}

		internal static void LoadAtEndOfFrame(int index)
		{
			if (index < 0 || index >= scenes.Count)
				Report("error: no scene " + index);
			else
				toLoad = index;
		}

		internal static int SceneIndex(string name) { return scenes.IndexOf(name); }
		internal static string SceneName(int index) { return index >= 0 ? scenes[index] : null; }

		/// <summary>Loads a scene at once: the old objects and coroutines are gone, then every script wakes.</summary>
		public static void Load(string name)
		{
			int index = scenes.IndexOf(name);
			objects = new List<GameObject>();
			routines.Clear();
			Application.loadedLevel = index;
			Report("scene: " + name);
			loading = true;
			builders[index]();
			loading = false;
			WakeUp();
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			return objects.ToArray().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray());
		}

		/// <summary>Awake for every script on an active object that has not woken yet.</summary>
		internal static void WakeUp()
		{
			if (loading)
				return;
			foreach (MonoBehaviour b in Scripts())
				if (!b.awoken)
				{
					b.awoken = true;
					b.Call("Awake");
				}
		}

		static void Each(string message, Func<MonoBehaviour, bool> when)
		{
			foreach (MonoBehaviour b in Scripts())
				if (b.gameObject.activeInHierarchy && b.enabled && when(b))
					b.Call(message);
		}

		/// <summary>One frame of 1/60 s with these touches down (positions in pixels, bottom-left origin).</summary>
		public static void Frame(params Touch[] touches)
		{
			frame++;
			Input.touches = touches;
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			Each("Start", b => !b.started && (b.started = true));	// once, before the first Update
			Each("Update", b => true);
			foreach (Routine r in routines.ToArray())
				if (!r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (r.frame < frame && Time.time >= r.wakeAt)
					Step(r);
			GUI.Begin(touches);
			drawn.Clear();
			Each("OnGUI", b => true);
			if (toLoad >= 0)
			{
				int index = toLoad;
				toLoad = -1;
				Load(scenes[index]);
			}
		}

		/// <summary>Runs a coroutine on to its next yield; null waits a frame, WaitForSeconds game time.</summary>
		internal static void Step(Routine r)
		{
			routines.Remove(r);
			if (!r.body.MoveNext())
				return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wakeAt = wait != null ? Time.time + wait.seconds : 0;
			r.frame = frame;
			routines.Add(r);
		}

		/// <summary>What the last frame drew, in screen pixels with the top-left origin.</summary>
		public static List<string> ScreenList()
		{
			List<string> lines = new List<string>(drawn);
			foreach (GameObject o in objects.Where(o => o.activeInHierarchy))
			{
				GUITexture g = o.GetComponent<GUITexture>();
				if (g != null && g.enabled)
				{
					Rect r = g.pixelInset;
					lines.Add("GUITexture " + o.name + ": " + g.texture.name + " " + new Rect(r.x, Screen.height - r.y - r.height, r.width, r.height));
				}
				UI.Text t = o.GetComponent<UI.Text>();
				if (t != null && t.enabled)
					lines.Add("Text " + o.name + ": \"" + t.text + "\" " + t.color);
				Camera c = o.GetComponent<Camera>();
				if (c != null && c.enabled)
				{
					lines.Add("Camera " + o.name + ": field of view " + c.fieldOfView.ToString("0.0"));
					foreach (GameObject target in GameObject.FindGameObjectsWithTag("Enemy"))
					{
						Transform cam = c.transform;
						Vector3 d = target.transform.position - cam.position;
						float z = Vector3.Dot(d, cam.forward), half = z * (float)Math.Tan(c.fieldOfView * Math.PI / 360);
						float x = Screen.width / 2f * (1 + Vector3.Dot(d, cam.right) / (half * Screen.width / Screen.height));
						float y = Screen.height / 2f * (1 - Vector3.Dot(d, cam.up) / half);
						if (z > 0 && x >= 0 && x < Screen.width && y >= 0 && y < Screen.height)
							lines.Add("Target " + target.name + " at (" + Math.Round(x) + ", " + Math.Round(y) + "), " + Math.Round(z) + " m");
					}
				}
			}
			return lines;
		}
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel { get; internal set; } = -1;
		public static string loadedLevelName { get { return Player.SceneName(loadedLevel); } }
		/// <summary>The scene is swapped at the end of the frame.</summary>
		public static void LoadLevel(int index) { Player.LoadAtEndOfFrame(index); }
		public static void LoadLevel(string name) { Player.LoadAtEndOfFrame(Player.SceneIndex(name)); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		/// <summary>Host: keeps the prefs in this file, starting from what it holds; null keeps them in memory only.</summary>
		public static void Open(string path)
		{
			file = path;
			values.Clear();
			if (path != null && File.Exists(path))
				foreach (string[] kv in File.ReadAllLines(path).Select(l => l.Split('=')))
					values[kv[0]] = int.Parse(kv[1]);
		}

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Player.Report("prefs: " + key + " = " + value);
			if (file != null)
				File.WriteAllLines(file, values.Select(kv => kv.Key + "=" + kv.Value));
		}
	}

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0 }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { Player.Report("spinner started"); }
	}

	public static class Debug
	{
		public static void Log(object message) { Player.Report("log: " + message); }
	}

	/// <summary>
	/// IMGUI, called once a frame: a button is clicked in the frame a touch ends inside its rect,
	/// and the first button drawn there takes the click. Rects pass through GUI.matrix.
	/// </summary>
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		static Vector2? click, held;

		internal static void Begin(Touch[] touches)
		{
			matrix = Matrix4x4.identity;
			click = held = null;
			foreach (Touch t in touches)
			{
				Vector2 p = new Vector2(t.position.x, Screen.height - t.position.y);
				if (t.phase == TouchPhase.Ended)
					click = click ?? p;
				else
					held = held ?? p;
			}
		}

		static Rect OnScreen(Rect r)
		{
			Vector3 a = matrix.MultiplyPoint(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint(new Vector3(r.x + r.width, r.y + r.height, 0));
			return new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
		}

		static Rect Draw(string what, string name, string text, Rect r)
		{
			Rect s = OnScreen(r);
			Player.drawn.Add(what + " " + name + (text == null ? "" : " \"" + text + "\"") + " " + s);
			return s;
		}

		public static void DrawTexture(Rect position, Texture image) { Draw("DrawTexture", image.name, null, position); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", style.name, text ?? "", position); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect s = Draw("Button", style.name, text == "" ? null : text, position);
			if (click == null || !s.Contains(click.Value))
				return false;
			click = null;
			return true;
		}

		/// <summary>Follows a touch held inside it: leftValue at its left edge, rightValue at its right.</summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
		{
			Rect s = OnScreen(position);
			if (held != null && s.Contains(held.Value))
				value = leftValue + (rightValue - leftValue) * (held.Value.x - s.x) / s.width;
			Draw("HorizontalSlider", slider.name, value.ToString("0.0"), position);
			return value;
		}
	}
}
