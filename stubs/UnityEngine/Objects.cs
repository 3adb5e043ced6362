// Stand-in for the Unity engine's objects: Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform and RectTransform. Only what the game's scripts call, plus what the
// host needs to build a scene; the frame loop that drives them is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string ownName;
		internal bool destroyed;

		public virtual string name { get { return ownName; } set { ownName = value; } }

		public static void Destroy (Object obj)
		{
			// Destruction happens at once here and no OnDestroy is sent, unlike Unity, which
			// delays Destroy to the end of the frame and sends OnDestroy.
			if (obj) obj.OnDestroyed ();
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go) Engine.kept.Add (go);
		}

		internal virtual void OnDestroyed () { destroyed = true; }

		public static implicit operator bool (Object obj) { return !ReferenceEquals (obj, null) && !obj.destroyed; }
		/// <summary>As in Unity, a destroyed object equals null.</summary>
		public static bool operator == (Object a, Object b)
		{
			bool aLive = a, bLive = b;
			return aLive && bLive ? ReferenceEquals (a, b) : aLive == bLive;
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return ReferenceEquals (this, other); }
		public override int GetHashCode () { return base.GetHashCode (); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool awake;
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject (string name)
		{
			this.name = name;
			// Every object gets a RectTransform in this stub, unlike Unity, where new GameObject
			// gets a plain Transform.
			transform = new RectTransform ();
			transform.gameObject = this;
			components.Add (transform);
			Engine.roots.Add (this);
		}

		/// <summary>Finds an active object by name, in hierarchy order.</summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject go in Engine.Objects ())
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public void SetActive (bool value)
		{
			// Switching off sends no OnDisable here, and switching back on sends OnEnable only to
			// scripts never woken, unlike Unity, which sends both each time.
			active = value;
			if (value) Engine.Wake (this);
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components)
				if (c is T t && c) return t;
			return null;
		}

		public T[] GetComponents<T> () where T : class { return components.OfType<T> ().ToArray (); }

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (awake && activeInHierarchy) Engine.WakeComponent (c);
			return c;
		}

		/// <summary>Calls the named method on every script of this object that has it.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			// Here an object with no script that has the method gets nothing and no error is
			// logged, unlike Unity, which by default logs an error when there is no receiver.
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour mb && c) Engine.Call (mb, methodName, value);
		}

		internal override void OnDestroyed ()
		{
			base.OnDestroyed ();
			transform.Detach ();
			foreach (Transform child in transform.children.ToArray ()) child.gameObject.OnDestroyed ();
			foreach (Component c in components) c.destroyed = true;
			Engine.kept.Remove (this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T> (); }

		internal override void OnDestroyed ()
		{
			base.OnDestroyed ();
			gameObject.components.Remove (this);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awake, started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (awake && gameObject.activeInHierarchy && this is MonoBehaviour mb) Engine.Call (mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message) { Debug.Log (message); }

		public void Invoke (string methodName, float time) { Engine.timers.Add (new Engine.Timer { owner = this, method = methodName, due = Engine.now + time, repeat = -1 }); }

		public void InvokeRepeating (string methodName, float time, float repeatRate) { Engine.timers.Add (new Engine.Timer { owner = this, method = methodName, due = Engine.now + time, repeat = repeatRate }); }

		public void CancelInvoke (string methodName) { Engine.timers.RemoveAll (t => t.owner == this && t.method == methodName); }

		/// <summary>Starts the named coroutine, private ones too, running it up to its first yield.</summary>
		public Coroutine StartCoroutine (string methodName, object value = null)
		{
			return StartCoroutine ((IEnumerator) Engine.Call (this, methodName, value));
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Engine.Resume (c);
			return c;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double due;
		internal int frame;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>Positions add up through the parents; rotation is about z only, as in a 2D UI.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Detach ();
				parentTransform = value;
				if (value) value.children.Add (this);
				else Engine.roots.Add (gameObject);
			}
		}

		public Vector3 position
		{
			// Parent rotation and scale are ignored here, unlike Unity, which applies them when
			// turning local positions into world ones.
			get { return parent ? parent.position + localPosition : localPosition; }
			set { localPosition = parent ? value - parent.position : value; }
		}

		public Transform GetChild (int index) { return children [index]; }

		public void SetAsLastSibling () { SetSiblingIndex (int.MaxValue); }

		public void SetSiblingIndex (int index)
		{
			if (parent) Move (parent.children, this, index);
			else Move (Engine.roots, gameObject, index);
		}

		public void Translate (float x, float y, float z)
		{
			localPosition = localPosition + localRotation * new Vector3 (x, y, z);
		}

		internal void Detach ()
		{
			if (parentTransform) parentTransform.children.Remove (this);
			else Engine.roots.Remove (gameObject);
			parentTransform = null;
		}

		static void Move<T> (List<T> list, T item, int index)
		{
			list.Remove (item);
			list.Insert (Math.Clamp (index, 0, list.Count), item);
		}
	}

	/// <summary>The anchored position is the local position in x and y; anchors are only kept.</summary>
	public class RectTransform : Transform
	{
		public Vector2 anchorMin = new Vector2 (0.5f, 0.5f);
		public Vector2 anchorMax = new Vector2 (0.5f, 0.5f);

		public Vector2 anchoredPosition
		{
			get { return localPosition; }
			set { localPosition = new Vector3 (value.x, value.y, localPosition.z); }
		}
	}
}
