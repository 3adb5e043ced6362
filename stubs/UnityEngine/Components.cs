// Stand-in for the Unity engine's components and devices that the scripts use: UI Image and
// Text, Camera, AudioSource and AudioClip, Collider2D and BoxCollider2D, Application, Gizmos and
// the attributes the scripts carry. This machine has no screen or speaker: a sound played, an
// address opened and a gizmo drawn are recorded in Engine.Log.
using System;

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	/// <summary>Art is a blank placeholder: a graphic is shown or not, and keeps its fading alpha.</summary>
	public class Graphic : EventSystems.UIBehaviour
	{
		float fadeFrom = 1, fadeTo = 1, fadeStart, fadeTime;

		/// <summary>The alpha that CrossFadeAlpha has reached.</summary>
		public float alpha { get; private set; } = 1;

		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale)
		{
			fadeFrom = this.alpha;
			fadeTo = alpha;
			fadeStart = Time.time;
			fadeTime = duration;
		}

		void Update ()
		{
			float t = fadeTime > 0 ? (Time.time - fadeStart) / fadeTime : 1;
			alpha = fadeFrom + (fadeTo - fadeFrom) * Math.Clamp (t, 0, 1);
		}
	}

	public class Image : Graphic { }

	public class Text : Graphic
	{
		public string text = "";
	}
}

namespace UnityEngine
{
	/// <summary>Screen and world are mapped plainly: the screen's centre is the camera's position.</summary>
	public class Camera : Behaviour
	{
		public Rect rect = new Rect (0, 0, 1, 1);
		public float orthographicSize = 5;

		/// <summary>The enabled camera on an active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects ())
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera> () is Camera c && c.enabled) return c;
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			Vector3 p = transform.position;
			return new Vector3 (position.x - Screen.width / 2f + p.x, position.y - Screen.height / 2f + p.y, position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 p = transform.position;
			return new Vector3 (position.x - p.x + Screen.width / 2f, position.y - p.y + Screen.height / 2f, position.z);
		}
	}

	public class AudioClip : Object
	{
		public AudioClip (string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip) { Engine.Record ("sound " + (clip ? clip.name : "none")); }
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		/// <summary>The box's width and height about the object's position; 100 by 100 suits a UI tool or spot.</summary>
		public Vector2 size = new Vector2 (100, 100);
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.LoadedScene; } }
		public static string loadedLevelName { get { return Engine.Scenes [Engine.LoadedScene].name; } }

		/// <summary>The scene loads at the end of the frame, as in Unity.</summary>
		public static void LoadLevel (int index) { Engine.RequestLoad (index); }
		public static void LoadLevel (string name) { Engine.RequestLoad (name); }

		public static void OpenURL (string url) { Engine.Record ("url " + url); }
	}

	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere (Vector3 center, float radius) { Engine.Record ("gizmo sphere " + center + " " + radius + " " + color); }
		public static void DrawLine (Vector3 from, Vector3 to) { Engine.Record ("gizmo line " + from + " " + to + " " + color); }
	}

	public class SerializeField : Attribute { }

	public class ExecuteInEditMode : Attribute { }

	public class RequireComponent : Attribute
	{
		public RequireComponent (Type type) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}
}
