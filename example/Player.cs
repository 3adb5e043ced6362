// The player's part: what a finger does on the screen. It finds what is on screen, presses
// buttons by calling the handlers that they call, drags tools, and lets time pass.
using System;
using System.Linq;
using UnityEngine;

public static class Player
{
	/// <summary>The first script of the type in the loaded scene.</summary>
	public static T Script<T> () where T : Component
	{
		return Engine.Objects ().Select (g => g.GetComponent<T> ()).FirstOrDefault (c => c != null);
	}

	/// <summary>
	/// Drags a button: the finger goes down on it, moves to the spot (or to the middle of the
	/// screen), where the tool that follows the finger touches the spot's collider, and lets go.
	/// </summary>
	public static void Drag (string button, string tool = null, string spot = null)
	{
		TouchTools touch = Script<TouchTools> ();
		RectTransform image = GameObject.Find (button).GetComponent<RectTransform> ();
		touch.BeginDrag (image);
		GameObject target = spot == null ? null : GameObject.Find (spot);
		Input.mousePosition = target ? Camera.main.WorldToScreenPoint (target.transform.position) : new Vector3 (Screen.width / 2f, Screen.height / 2f, 0);
		touch.Drag (image);
		Engine.Step ();
		if (target) Engine.Trigger (GameObject.Find (tool ?? button), target);
		touch.EndDrag (image);
	}

	/// <summary>Says what the player does, drags the button's tool onto the spot, and watches for the given seconds.</summary>
	public static void Use (string what, string button, string tool, string spot, float seconds)
	{
		Say (what);
		Drag (button, tool, spot);
		Wait (seconds);
	}

	/// <summary>Drags the named object in a stroke of events, a frame each, moving the finger by dy each time.</summary>
	public static void Stroke (string name, int events, float dy)
	{
		TouchTools touch = Script<TouchTools> ();
		RectTransform image = GameObject.Find (name).GetComponent<RectTransform> ();
		touch.BeginDrag (image);
		Input.mousePosition = Camera.main.WorldToScreenPoint (image.position);
		for (int i = 0; i < events; i++) {
			Input.mousePosition = Input.mousePosition + new Vector3 (0, dy, 0);
			touch.Drag (image);
			Engine.Step ();
		}
		touch.EndDrag (image);
	}

	/// <summary>Whether the named object's image is on screen.</summary>
	public static bool Shown (string name)
	{
		GameObject go = GameObject.Find (name);
		return go && go.GetComponent<UnityEngine.UI.Image> ().enabled;
	}

	public static void Wait (float seconds) { Engine.Advance (seconds); }

	public static void Say (string what) { Console.WriteLine ("-- " + what); }
}
