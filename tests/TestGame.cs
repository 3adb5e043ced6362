using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in keeps static state, so tests run one at a time, each from a fresh start.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class TestGame
{
	/// <summary>A fresh game with the example's scene list, the given scene loaded and one frame run.</summary>
	public static void Load (int scene, int character = 0)
	{
		Engine.Reset ();
		StaticVariables.resetAllVariables ();
		StaticVariables.CharacterNo = character;
		Scenes.Register ();
		Engine.LoadLevel (scene);
		Engine.Step ();
	}

	/// <summary>A fresh game with one scene that the test builds, as a scene would, loaded.</summary>
	public static void Build (System.Action build)
	{
		Engine.Reset ();
		Engine.Scenes.Clear ();
		Engine.Scenes.Add (("Test", build));
		Engine.LoadLevel (0);
	}

	public static GameObject Find (string name) { return GameObject.Find (name); }

	public static bool Shown (string name) { return Find (name).GetComponent<Image> ().enabled; }

	public static int Count (string line) { return Engine.Log.Count (l => l == line); }

	/// <summary>Clip numbers as audioPlay numbers them.</summary>
	public static string Sound (int clip)
	{
		string[] clips = { "heartBeat", "digitalBeep", "injectionInsert", "LightOn", "StomachStretch", "bugRemove", "waterSuck",
			"OintmentCream", "bloodBottleFill", "stitchesClip", "bandageClip", "ThermSound", "knifeSound", "buttonSound" };
		return "sound " + clips [clip];
	}
}
