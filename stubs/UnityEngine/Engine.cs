// Stand-in for the Unity engine's player loop and scene manager. Not a Unity API: it is the
// side of the stand-in that the host (the example, the tests) drives. It keeps the objects of
// the loaded scene, calls the scripts' messages by name as Unity does (Awake, OnEnable, Start,
// Update, LateUpdate), runs Invoke timers and coroutines, loads scenes from the host's scene
// list, and records what the missing devices were asked to do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Timer
		{
			internal MonoBehaviour owner;
			internal string method;
			internal double due;
			internal float repeat;
		}

		public const float FrameTime = 0.02f;
		const double Epsilon = 1e-6;

		internal static readonly List<GameObject> roots = new List<GameObject> ();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject> ();
		internal static readonly List<Timer> timers = new List<Timer> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static bool building;
		static object pendingScene;
		internal static double now;
		static int frame;

		/// <summary>The host's scene list (Unity's build settings): a name and a builder a scene.</summary>
		public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)> ();

		/// <summary>Every scene loaded, sound played, address opened, gizmo drawn and ad call, in order.</summary>
		public static readonly List<string> Log = new List<string> ();

		/// <summary>Told of each line as it is recorded; the example prints them.</summary>
		public static Action<string> Report;

		public static int LoadedScene { get; private set; } = -1;

		internal static void Record (string line)
		{
			Log.Add (line);
			Report?.Invoke (line);
		}

		/// <summary>Clears every object, timer, record and stand-in switch, as a fresh start of the game.</summary>
		public static void Reset ()
		{
			roots.Clear ();
			kept.Clear ();
			timers.Clear ();
			coroutines.Clear ();
			Log.Clear ();
			now = 0;
			frame = 0;
			pendingScene = null;
			LoadedScene = -1;
			Input.mousePosition = Vector3.zero;
			GoogleMobileAds.Api.InterstitialAd.adAvailable = false;
			UnityEngine.Advertisements.Advertisement.adAvailable = false;
			ChartboostSDK.Chartboost.Reset ();
			GssAdSdk.TenlogixAds.tenlogixAdsSdk_initialized = false;
		}

		/// <summary>Every object, depth first in hierarchy order.</summary>
		public static IEnumerable<GameObject> Objects ()
		{
			Stack<Transform> stack = new Stack<Transform> (roots.Select (g => g.transform).Reverse ());
			while (stack.Count > 0) {
				Transform t = stack.Pop ();
				yield return t.gameObject;
				for (int i = t.children.Count - 1; i >= 0; i--) stack.Push (t.children [i]);
			}
		}

		/// <summary>Unloads every object not kept by DontDestroyOnLoad and builds the scene.</summary>
		public static void LoadLevel (object scene)
		{
			int index = scene is string name ? Scenes.FindIndex (s => s.name == name) : (int) scene;
			if (index < 0 || index >= Scenes.Count) {
				Record ("scene " + scene + " is not in the build settings");
				return;
			}
			foreach (GameObject go in roots.ToArray ())
				if (!kept.Contains (go)) Object.Destroy (go);
			Record ("scene " + index + " " + Scenes [index].name);
			LoadedScene = index;
			building = true;
			Scenes [index].build ();
			building = false;
			foreach (GameObject go in roots.ToArray ()) Wake (go);
		}

		internal static void RequestLoad (object scene) { pendingScene = scene; }

		/// <summary>Runs one frame: Start, Update, due timers and coroutines, LateUpdate, then a requested scene load.</summary>
		public static void Step ()
		{
			frame++;
			now += FrameTime;
			List<MonoBehaviour> scripts = Objects ().Where (g => g.activeInHierarchy)
				.SelectMany (g => g.components.OfType<MonoBehaviour> ()).Where (b => b.awake && b.enabled).ToList ();
			foreach (MonoBehaviour b in scripts)
				if (!b.started && Running (b)) {
					b.started = true;
					Call (b, "Start");
				}
			foreach (MonoBehaviour b in scripts)
				if (b.started && Running (b)) Call (b, "Update");
			foreach (Timer t in timers.ToArray ()) {
				if (!timers.Contains (t) || !Active (t.owner) || t.due > now + Epsilon) continue;
				if (t.repeat < 0) timers.Remove (t);
				else t.due += t.repeat;
				Call (t.owner, t.method);
			}
			foreach (Coroutine c in coroutines.ToArray ())
				if (c.due <= now + Epsilon && c.frame < frame && Active (c.owner)) {
					coroutines.Remove (c);
					Resume (c);
				}
			foreach (MonoBehaviour b in scripts)
				if (b.started && Running (b)) Call (b, "LateUpdate");
			timers.RemoveAll (t => t.owner.destroyed);
			coroutines.RemoveAll (c => c.owner.destroyed);
			if (pendingScene != null) {
				object scene = pendingScene;
				pendingScene = null;
				LoadLevel (scene);
			}
		}

		/// <summary>Runs frames until the given seconds have passed.</summary>
		public static void Advance (float seconds)
		{
			for (double end = now + seconds - Epsilon; now < end;) Step ();
		}

		/// <summary>
		/// What the 2D physics would report when a dragged tool reaches a spot: both must be active
		/// with an enabled collider, and their boxes must overlap in world x and y; each is sent
		/// OnTriggerEnter2D with the other's collider. A tool that did not follow the finger touches nothing.
		/// </summary>
		public static void Trigger (GameObject tool, GameObject spot)
		{
			BoxCollider2D toolCollider = tool ? tool.GetComponent<BoxCollider2D> () : null;
			BoxCollider2D spotCollider = spot ? spot.GetComponent<BoxCollider2D> () : null;
			if (!toolCollider || !spotCollider || !toolCollider.enabled || !spotCollider.enabled) return;
			if (!tool.activeInHierarchy || !spot.activeInHierarchy) return;
			Vector3 a = tool.transform.position, b = spot.transform.position;
			if (Math.Abs (a.x - b.x) * 2 >= toolCollider.size.x + spotCollider.size.x) return;
			if (Math.Abs (a.y - b.y) * 2 >= toolCollider.size.y + spotCollider.size.y) return;
			spot.SendMessage ("OnTriggerEnter2D", toolCollider);
			tool.SendMessage ("OnTriggerEnter2D", spotCollider);
		}

		/// <summary>The application quits: every script is sent OnApplicationQuit.</summary>
		public static void Quit ()
		{
			foreach (GameObject go in Objects ().ToArray ()) go.SendMessage ("OnApplicationQuit");
		}

		internal static void Wake (GameObject go)
		{
			if (building || !go.activeInHierarchy) return;
			go.awake = true;
			foreach (Component c in go.components.ToArray ()) WakeComponent (c);
			foreach (Transform child in go.transform.children.ToArray ()) Wake (child.gameObject);
		}

		internal static void WakeComponent (Component c)
		{
			if (!(c is Behaviour b) || b.awake) return;
			b.awake = true;
			if (!(c is MonoBehaviour mb)) return;
			Call (mb, "Awake");
			if (mb.enabled) Call (mb, "OnEnable");
		}

		internal static void Resume (Coroutine c)
		{
			try {
				if (!c.routine.MoveNext ()) return;
			} catch (Exception e) {
				Fault (e, c.owner);
				return;
			}
			c.due = now + (c.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
			c.frame = frame;
			coroutines.Add (c);
		}

		/// <summary>Calls a script's method by name, private ones too, with its one argument if it takes one.</summary>
		internal static object Call (MonoBehaviour target, string name, object value = null)
		{
			Type type = target.GetType ();
			if (!methods.TryGetValue ((type, name), out MethodInfo method)) {
				for (Type t = type; t != null && method == null; t = t.BaseType)
					method = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length <= 1);
				methods [(type, name)] = method;
			}
			if (method == null) return null;
			object[] args = method.GetParameters ().Length == 0 ? null : new[] { value };
			try {
				return method.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null);
			} catch (Exception e) {
				Fault (e, target);
				return null;
			}
		}

		/// <summary>As in Unity, an exception in a script's message or coroutine is logged and the game goes on.</summary>
		static void Fault (Exception e, MonoBehaviour target)
		{
			Record ("error " + e.GetType ().Name + " in " + target.GetType ().Name + "." + e.TargetSite?.Name + " on " + target.name);
		}

		static bool Active (MonoBehaviour b) { return b && b.gameObject.activeInHierarchy; }

		static bool Running (MonoBehaviour b) { return Active (b) && b.enabled; }
	}
}
