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

	public static void Wait (float seconds) { Engine.Advance (seconds); }

	public static void Say (string what) { Console.WriteLine ("-- " + what); }
}
