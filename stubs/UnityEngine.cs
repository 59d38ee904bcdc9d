// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which can't run here and no registry
// serves: the members the game's scripts use, kept plain, and nothing is drawn. Engine is the engine's
// part for a host: it steps the frames and delivers clicks and trigger hits, as Unity's player loop,
// input and physics would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI
{
}

namespace UnityEngine
{
	public class Object
	{
		public static implicit operator bool (Object exists)
		{
			return (object)exists != null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public Component GetComponent (Type type)
		{
			return components.FirstOrDefault (type.IsInstanceOfType);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent (Type type)
		{
			return gameObject.GetComponent (type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		readonly List<(IEnumerator routine, double until)> routines = new List<(IEnumerator, double)> ();

		public static void print (object message)
		{
			Console.WriteLine (message);
		}

		/// <summary>
		/// Runs the routine to its first yield; the frame step resumes it once its WaitForSeconds has run
		/// out in game time, or on the next frame after any other yield.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add ((routine, Engine.clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal void ResumeCoroutines ()
		{
			for (int i = routines.Count - 1; i >= 0; i--) {
				var routine = routines [i].routine;
				if (Engine.clock < routines [i].until)
					continue;
				routines.RemoveAt (i);
				StartCoroutine (routine);
			}
		}
	}

	/// <summary>
	/// What the host calls in place of Unity's player loop, input and physics.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static double clock;

		/// <summary>
		/// Unloads every object, as a new level would.
		/// </summary>
		public static void Clear ()
		{
			objects.Clear ();
		}

		/// <summary>
		/// One frame: Awake and Start once for each new behaviour, then Update, the coroutines that are
		/// due, and OnGUI, for the enabled behaviours of active objects.
		/// </summary>
		public static void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			clock += deltaTime;
			foreach (var behaviour in Live ())
				if (!behaviour.started) {
					behaviour.started = true;
					Send (behaviour, "Awake");
					Send (behaviour, "Start");
				}
			foreach (var behaviour in Live ())
				if (behaviour.started)
					Send (behaviour, "Update");
			foreach (var behaviour in Live ())
				behaviour.ResumeCoroutines ();
			GUI.drawn.Clear ();
			foreach (var behaviour in Live ())
				Send (behaviour, "OnGUI");
		}

		/// <summary>
		/// A tap on the object: reaches its OnMouseDown while its Collider2D is enabled.
		/// </summary>
		public static void Click (GameObject target)
		{
			Receive (target, "OnMouseDown");
		}

		/// <summary>
		/// A collider entering the object's trigger: reaches its OnTriggerEnter2D while its Collider2D is enabled.
		/// </summary>
		public static void Trigger (GameObject target, Collider2D other)
		{
			Receive (target, "OnTriggerEnter2D", other);
		}

		static void Receive (GameObject target, string message, params object[] args)
		{
			var collider = target.GetComponent<Collider2D> ();
			if (target.activeSelf && collider && collider.enabled)
				foreach (var behaviour in target.components.OfType<MonoBehaviour> ().ToList ())
					Send (behaviour, message, args);
		}

		// Checked again at each call, since an earlier behaviour may disable a later one in the same frame.
		static IEnumerable<MonoBehaviour> Live ()
		{
			return objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ()
				.Where (behaviour => behaviour.enabled && behaviour.gameObject.activeSelf);
		}

		static void Send (MonoBehaviour behaviour, string message, params object[] args)
		{
			var method = behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return MathF.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color Lerp (Color from, Color to, float t)
		{
			t = Math.Clamp (t, 0, 1);
			return new Color (from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	/// <summary>
	/// A blank placeholder one unit square.
	/// </summary>
	public class Sprite : Object
	{
		public Bounds bounds = new Bounds { size = new Vector3 (1, 1, 0) };
	}

	public class SpriteRenderer : Component
	{
		public Color color = new Color (1, 1, 1, 1);
		public Sprite sprite;
	}

	public class Collider2D : Behaviour
	{
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip)
		{
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main;
		public float orthographicSize;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random ();

		/// <summary>
		/// From 0 to 1, both included.
		/// </summary>
		public static float value { get { return source.Next (0x1000001) / (float)0x1000000; } }

		public static float Range (float min, float max)
		{
			return min + (max - min) * value;
		}

		/// <summary>
		/// From min to max, max excluded.
		/// </summary>
		public static int Range (int min, int max)
		{
			return source.Next (min, max);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public static class Application
	{
		public static string loadedLevelName = "";
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue)
		{
			return ints.GetValueOrDefault (key, defaultValue);
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public enum TextAnchor { UpperCenter }

	public class GUIStyle
	{
		public TextAnchor alignment;
	}

	public class GUISkin
	{
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle> ();

		public GUIStyle GetStyle (string name)
		{
			if (!styles.ContainsKey (name))
				styles [name] = new GUIStyle ();
			return styles [name];
		}
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin ();

		/// <summary>
		/// The texts of the labels drawn in the last frame.
		/// </summary>
		public static readonly List<string> drawn = new List<string> ();

		public static void Label (Rect position, string text, GUIStyle style)
		{
			drawn.Add (text);
		}
	}
}
