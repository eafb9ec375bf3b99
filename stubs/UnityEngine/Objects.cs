// Stand-in for the Unity engine: GameObjects, components and the assets the scripts refer to.
// Nothing is rendered; what a user would see is reported by Player.Screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Texture : Object { }
	public class AudioClip : Object { }

	public class GUIStyle
	{
		public string name;
	}

	public class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted as a tag in this stub, unlike Unity, which throws for a tag the
		/// project does not define.
		/// </summary>
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			bool waking = value && !active;
			active = value;
			if (waking)
				Player.WakeUp();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			foreach (RequireComponent req in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(req.type) == null)
					Add((Component)Activator.CreateInstance(req.type));
			T c = new T();
			Add(c);
			return c;
		}

		void Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			Player.WakeUp();
		}

		Component GetComponent(Type t) { return components.Find(c => t.IsInstanceOfType(c)); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		/// <summary>Calls the named method on every script of this object, as Unity's SendMessage does.</summary>
		public void SendMessage(string method)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				received |= c is MonoBehaviour && ((MonoBehaviour)c).Call(method);
			if (!received)
				Player.Report("error: SendMessage " + method + " has no receiver");
		}

		public static GameObject Find(string name)
		{
			return Player.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Player.objects.FindAll(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain stored value that parent never changes, unlike Unity, where position is in world
		/// space and children move with their parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }
		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Calls a message method such as Awake or Update, public or not; false when the script has none.</summary>
		internal bool Call(string method)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (m != null)
				m.Invoke(this, null);
			return m != null;
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Player.Step(new Player.Routine { owner = this, body = routine });
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }
		public void PlayOneShot(AudioClip clip, float volume) { Player.Report("sound: " + clip.name); }
	}

	/// <summary>A screen-space picture; pixelInset is its rect in pixels, bottom-left origin.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		/// <summary>
		/// Tests pixelInset alone, unlike Unity, which offsets a GUITexture's inset by its
		/// transform's viewport position.
		/// </summary>
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class Collider : Component { }

	/// <summary>An axis-aligned box around the object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest active BoxCollider that the ray meets, by the slab test.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = new RaycastHit { distance = Mathf.Infinity };
			foreach (GameObject o in Player.objects)
			{
				BoxCollider box = o.GetComponent<BoxCollider>();
				if (box == null || !o.activeInHierarchy)
					continue;
				Vector3 min = o.transform.position + box.center - box.size * 0.5f, max = min + box.size;
				// With near starting at 0, a ray starting inside a box hits it at distance 0,
				// unlike Unity, whose Raycast misses colliders containing its origin; boxes here
				// ignore rotation and scale.
				float near = 0, far = Mathf.Infinity;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float a = (min[i] - origin[i]) / direction[i], b = (max[i] - origin[i]) / direction[i];
					if (float.IsNaN(a) || float.IsNaN(b))
						far = -1;
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				if (near <= far && near < hit.distance)
					hit = new RaycastHit { collider = box, distance = near };
			}
			return hit.collider != null;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public Color color = Color.white;
	}
}
