// Stand-in for the Unity engine: only the members that the scripts in src/ call, and Engine, which
// plays the engine's part (Awake, Start, Update, OnDisable and Invoke timers, frame by frame).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		/// <summary>
		/// This stub only checks for null, while Unity also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool (Object o) { return o != null; }
	}

	public class GameObject : Object {
		public Transform transform = new Transform ();
		public bool activeSelf = true;

		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			if (c is MonoBehaviour s) {
				Engine.scripts.Add (s);
				s.send ("Awake");
			}
			return c;
		}

		/// <summary>
		/// Reactivating sends no OnEnable here, unlike Unity, and child objects are not affected.
		/// </summary>
		public void SetActive (bool value) {
			if (activeSelf && !value)
				foreach (var s in Engine.scripts.ToArray ()) if (s.gameObject == this) s.send ("OnDisable");
			activeSelf = value;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		internal void send (string message) {
			GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}

		List<string> invoking = new List<string> ();

		public void Invoke (string methodName, float time) {
			invoking.Add (methodName);
			Engine.Later (time, () => { invoking.Remove (methodName); send (methodName); });
		}

		public bool IsInvoking (string methodName) { return invoking.Contains (methodName); }
	}

	public class GUITexture : Component {
		public Rect pixelInset;
		/// <summary>
		/// This stub returns pixelInset alone; Unity also adds the object's position on screen.
		/// </summary>
		public Rect GetScreenRect () { return pixelInset; }
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = new Quaternion (0, 0, 0, 1);
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public struct Vector2 {
		public float x, y;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 { x = v.x, y = v.y }; }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Math.Clamp (t, 0, 1);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			t = Math.Clamp (t, 0, 1);
			var q = new Quaternion (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
			float n = MathF.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / n, q.y / n, q.z / n, q.w / n);
		}
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static bool buttonDown; // set by the host; down for one frame
		/// <summary>
		/// Any button but 0 always gives false here, while Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return button == 0 && buttonDown; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// These prefs live only in memory for this run; Unity saves them between runs.
		/// </summary>
		internal static Dictionary<string, object> prefs = new Dictionary<string, object> ();
		public static int GetInt (string key) { return prefs.TryGetValue (key, out var v) && v is int i ? i : 0; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static string GetString (string key) { return prefs.TryGetValue (key, out var v) && v is string s ? s : ""; }
		public static void SetString (string key, string value) { prefs[key] = value; }
	}

	public static class Screen {
		public static int width = 1280, height = 800;
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Application {
		public static List<string> levels = new List<string> (); // the levels in the build
		public static string loadedLevelName;
		public static float GetStreamProgressForLevel (string levelName) { return levels.Contains (levelName) ? 1 : 0; }
		/// <summary>
		/// This stub only records the name, while Unity loads the scene and replaces the current
		/// objects.
		/// </summary>
		public static void LoadLevel (string name) { loadedLevelName = name; }
	}

	public static class Engine {
		internal static List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
		static List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>> ();
		static float now;

		// Runs action once the engine's clock has passed delay seconds, on a later frame.
		public static void Later (float delay, Action action) {
			timers.Add (new KeyValuePair<float, Action> (now + delay, action));
		}

		public static void Step (float deltaTime) {
			Time.deltaTime = deltaTime;
			now += deltaTime;
			var due = timers.FindAll (t => t.Key <= now);
			timers.RemoveAll (t => t.Key <= now);
			foreach (var t in due) t.Value ();
			foreach (var s in scripts.ToArray ()) {
				if (!s.gameObject.activeSelf) continue;
				if (!s.started) {
					s.started = true;
					s.send ("Start");
				}
				s.send ("Update");
			}
			Input.buttonDown = false;
		}

		// A new scene: no scripts, no timers, no saved data.
		public static void Reset () {
			scripts.Clear ();
			timers.Clear ();
			now = 0;
			PlayerPrefs.prefs.Clear ();
			Application.loadedLevelName = null;
		}
	}
}
