// Stand-in for the Unity host's player loop and its small static services (Time, Input,
// PlayerPrefs, Debug, Application, Random). Engine is host-side: the example and the tests drive
// frames and play the player's part through it. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<(float time, int frame, Action run)> timed = new List<(float, int, Action)> ();
		static int frameCount;
		static int? pendingScene;
		internal static bool inFrame;
		internal static int activeScene;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> (), keysDown = new HashSet<KeyCode> ();

		/// <summary>Scene names by build index; without it a scene's name is its index.</summary>
		public static string[] buildList;
		/// <summary>The one ad the network has ready, and what its viewer does with it.</summary>
		public static ShowResult? readyAd;
		public static bool signedIn;
		public static readonly List<(string id, double progress)> reported = new List<(string, double)> ();
		public static bool quitAsked;

		public static void PressKey (KeyCode key, bool down)
		{
			if (down && keys.Add (key))
				keysDown.Add (key);
			else if (!down)
				keys.Remove (key);
		}

		public static void Frame (float dt = 0.02f)
		{
			inFrame = true;
			frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours (onlyStarted: false))
				if (b.isActiveAndEnabled && !b.started) {
					b.started = true;
					Object.Call (b, "Start");
				}
			if (Time.timeScale > 0)
				Run ("FixedUpdate");
			Run ("Update");
			foreach (var t in timed.ToList ())
				if (Time.time >= t.time && frameCount >= t.frame && timed.Remove (t))
					t.run ();
			Run ("LateUpdate");
			keysDown.Clear ();
			inFrame = false;
			if (pendingScene is int index) {
				pendingScene = null;
				Load (index);
			}
		}

		static List<MonoBehaviour> Behaviours (bool onlyStarted) => objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (b => b.started || !onlyStarted).ToList ();

		static void Run (string message)
		{
			foreach (MonoBehaviour b in Behaviours (onlyStarted: true))
				if (b.isActiveAndEnabled)
					Object.Call (b, message);
		}

		/// <summary>Runs at the first later frame whose scaled time has reached time.</summary>
		internal static void Schedule (float time, Action run) => timed.Add ((time, frameCount + 1, run));

		internal static void Step (IEnumerator routine)
		{
			if (routine.MoveNext ())
				Schedule (Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), () => Step (routine));
		}

		internal static void Load (int index)
		{
			if (inFrame) {
				pendingScene = index;
				return;
			}
			objects.Clear ();
			timed.Clear ();
			activeScene = index;
			SceneManager.RaiseLoaded ();
		}

		/// <summary>A fresh engine: no objects, nothing saved, time running, scene 0.</summary>
		public static void Clear ()
		{
			objects.Clear ();
			timed.Clear ();
			frameCount = 0;
			pendingScene = null;
			inFrame = false;
			activeScene = 0;
			keys.Clear ();
			keysDown.Clear ();
			buildList = null;
			readyAd = null;
			signedIn = false;
			reported.Clear ();
			quitAsked = false;
			PlayerPrefs.values.Clear ();
			Time.timeScale = 1;
			Time.time = Time.deltaTime = 0;
			Physics.Clear ();
			SceneManager.Clear ();
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode { Space, UpArrow, DownArrow, F2 }

	public static class Input
	{
		public static bool multiTouchEnabled;
		public static bool GetKey (KeyCode key) => Engine.keys.Contains (key);
		public static bool GetKeyDown (KeyCode key) => Engine.keysDown.Contains (key);
		/// <summary>No axis is moved here.</summary>
		public static float GetAxisRaw (string axis) => 0;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public static int GetInt (string key) => values.TryGetValue (key, out object v) && v is int i ? i : 0;
		public static void SetInt (string key, int value) => values[key] = value;
		public static string GetString (string key) => values.TryGetValue (key, out object v) && v is string s ? s : "";
		public static void SetString (string key, string value) => values[key] = value;
		public static bool HasKey (string key) => values.ContainsKey (key);
		public static void DeleteAll () => values.Clear ();
		public static void Save () { }
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Application
	{
		/// <summary>
		/// This only sets quitAsked and keeps running; in a built player, Unity's Quit shuts the
		/// application down.
		/// </summary>
		public static void Quit () => Engine.quitAsked = true;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();
		public static int Range (int min, int max) => random.Next (min, max);

		public static Vector3 insideUnitSphere {
			get {
				Vector3 v;
				do
					v = new Vector3 ((float)random.NextDouble () * 2 - 1, (float)random.NextDouble () * 2 - 1, (float)random.NextDouble () * 2 - 1);
				while (v.sqrMagnitude > 1);
				return v;
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public class TooltipAttribute : Attribute
	{
		/// <summary>
		/// The text is dropped; Unity's attribute keeps it in its tooltip field.
		/// </summary>
		public TooltipAttribute (string tooltip) { }
	}
}
