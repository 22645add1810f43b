// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI), not the engine: only what the scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine {
	public class Object { public string name; }
	public class GameObject : Object {
		public const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		public string tag;
		public bool activeSelf = true;
		public Transform transform;
		List<Component> parts = new List<Component> ();
		public GameObject (string name) { this.name = name; transform = AddComponent<Transform> (); }
		/// <summary>
		/// Only sets the flag; in Unity, SetActive(false) also stops the object's scripts getting
		/// Update, which Frame here still sends.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }
		public T AddComponent<T> () where T : Component, new () { T part = new T { gameObject = this }; parts.Add (part); return part; }
		public T GetComponent<T> () { return parts.OfType<T> ().FirstOrDefault (); }
		/// <summary>
		/// A message no component handles passes silently here, where Unity's default logs an
		/// error.
		/// </summary>
		public void SendMessage (string method, object value = null) {
			foreach (Component part in parts) {
				MethodInfo m = part.GetType ().GetMethod (method, any);
				m?.Invoke (part, m.GetParameters ().Length > 0 ? new[] { value } : null);
			}
		}
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}
	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour {
		public void StartCoroutine (string method) { Time.Resume ((IEnumerator) GetType ().GetMethod (method, GameObject.any).Invoke (this, null)); }
		public static void print (object message) { Debug.Log (message); }
	}
	public class Transform : Component {
		public Vector3 position, forward = Vector3.UnitZ;
		public void LookAt (Transform target) { forward = Vector3.Normalize (target.position - position); }
	}
	public class Canvas : Behaviour { }
	public class Collider : Component { }
	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1;
		public bool loop, isPlaying;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}
	public static class AudioListener { public static float volume = 1; }
	public static class Resources {
		public static T Load<T> (string path) where T : Object, new () {
			return File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png")) ? new T { name = path } : null;
		}
	}
	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
	public static class Time {
		public static float timeScale = 1, time;
		static List<(float due, IEnumerator run)> waiting = new List<(float, IEnumerator)> ();
		internal static void Resume (IEnumerator run) {
			if (run.MoveNext ()) waiting.Add ((time + ((run.Current as WaitForSeconds)?.seconds ?? 0), run));
		}
		// A frame: scaled time moves on, the coroutines that are due resume, and the scene gets Update.
		public static void Frame (float seconds, params GameObject[] scene) {
			time += seconds * timeScale;
			// Due coroutines resume before Update here; Unity resumes WaitForSeconds coroutines
			// after Update.
			foreach (var w in waiting.Where (w => w.due <= time).ToList ()) { waiting.Remove (w); Resume (w.run); }
			foreach (GameObject o in scene) o.SendMessage ("Update");
		}
	}
	public static class PlayerPrefs {
		/// <summary>
		/// Kept in memory only, unlike Unity's PlayerPrefs, which persist between runs.
		/// </summary>
		static Dictionary<string, string> values = new Dictionary<string, string> ();
		public static void SetString (string key, string value) { values[key] = value; }
		public static string GetString (string key) { return values.GetValueOrDefault (key, ""); }
	}
	public static class Application {
		public static bool quit;
		public static void LoadLevel (int index) { Console.WriteLine ("load level " + index); }
		public static void Quit () { quit = true; }
		public static void OpenURL (string url) { Console.WriteLine ("open " + url); }
	}
	public static class Debug { public static void Log (object message) { Console.WriteLine (message); } }
}

namespace UnityEngine.UI {
	public class Button : Behaviour { }
	public class Image : Behaviour { public Sprite sprite; }
}
