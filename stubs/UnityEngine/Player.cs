// Stands in for the Unity player loop; it is not Unity. The host registers the scenes it builds in
// code, builds them and runs the frames: Awake when an object is loaded or activated, Start once
// before a component's first Update, Update every frame, then the Invokes and coroutines due.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		public const double frameTime = 0.02;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static bool building;
		internal static string activeScene = "";

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static readonly List<Timer> timers = new List<Timer> ();
		static string pendingScene;
		static long frames;

		class Timer
		{
			public MonoBehaviour owner;
			public double due;
			public Action run;
			public string method;
		}

		/// <summary>
		/// Game time in seconds.
		/// </summary>
		public static float time {
			get { return (float)(frames * frameTime); }
		}

		/// <summary>
		/// The live objects, kept ones included, in the order they were made.
		/// </summary>
		public static IReadOnlyList<GameObject> liveObjects {
			get { return objects; }
		}

		public static void AddScene (string name, Action build)
		{
			scenes [name] = build;
		}

		/// <summary>
		/// Makes objects as a scene file does: their fields are set before any of them gets Awake,
		/// which then comes to the active ones in the order they were made.
		/// </summary>
		public static void Build (Action build)
		{
			int first = objects.Count;
			building = true;
			try {
				build ();
			} finally {
				building = false;
			}
			foreach (GameObject o in objects.Skip (first).ToArray ()) {
				o.awakeSelf ();
			}
		}

		internal static void load (string name)
		{
			pendingScene = name;
		}

		public static void Frame ()
		{
			if (pendingScene != null) {
				string name = pendingScene;
				pendingScene = null;
				foreach (GameObject o in objects.ToArray ()) {
					if (!o.kept && o.transform.parent == null) {
						Object.Destroy (o);
					}
				}
				activeScene = name;
				Build (scenes [name]);
			}
			foreach (Component c in running ()) {
				if (c.awoken && !c.started) {
					c.started = true;
					send (c, "Start");
				}
			}
			foreach (Component c in running ()) {
				if (c.started) {
					send (c, "Update");
				}
			}
			frames++;
			foreach (Timer t in timers.Where (t => t.due <= time + 1e-6).OrderBy (t => t.due).ToArray ()) {
				timers.Remove (t);
				if (!t.owner.destroyed) {
					t.run ();
				}
			}
		}

		/// <summary>
		/// Runs that much game time in frames.
		/// </summary>
		public static void Run (double seconds)
		{
			for (long end = frames + (long)Math.Round (seconds / frameTime); frames < end;) {
				Frame ();
			}
		}

		/// <summary>
		/// Destroys every object, the kept ones too, as when the game is closed.
		/// </summary>
		public static void Clear ()
		{
			pendingScene = null;
			timers.Clear ();
			foreach (GameObject o in objects.ToArray ()) {
				Object.Destroy (o);
			}
		}

		static List<Component> running ()
		{
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).ToList ();
		}

		/// <summary>
		/// Runs the action after that much game time; a coroutine's step has no method name.
		/// </summary>
		internal static void after (MonoBehaviour owner, float seconds, Action run, string method = null)
		{
			timers.Add (new Timer { owner = owner, due = time + seconds, run = run, method = method });
		}

		internal static void cancel (MonoBehaviour owner, string method)
		{
			timers.RemoveAll (t => t.owner == owner && t.method == method);
		}

		/// <summary>
		/// Calls a message method of a MonoBehaviour; like Unity, an exception is logged and the frame
		/// goes on.
		/// </summary>
		internal static void send (Component c, string message)
		{
			if (!(c is MonoBehaviour) || c.destroyed || (c.gameObject != null && !c.gameObject.activeInHierarchy && message != "OnDestroy")) {
				return;
			}
			MethodInfo m = c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null) {
				return;
			}
			try {
				m.Invoke (c, BindingFlags.DoNotWrapExceptions, null, null, null);
			} catch (Exception e) {
				Debug.Log (e.GetType ().Name + ": " + e.Message);
			}
		}
	}
}
