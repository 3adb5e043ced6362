// The host's scene list (Unity's build settings) and one builder a scene: each builds the
// objects that the scene's scripts find by name, with their components, children, tags and
// inspector fields, as the scene file would. Art is a blank placeholder: an Image is shown or not.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	public static void Register ()
	{
		Engine.Scenes.Clear ();
		Engine.Scenes.Add (("MainMenu", MainMenu));
		Engine.Scenes.Add (("LevelSelection", LevelSelection));
		Engine.Scenes.Add (("Checkup", Checkup));
		Engine.Scenes.Add (("SurgeryFirstCharacter", SurgeryFirstCharacter));
		Engine.Scenes.Add (("SurgerySecondCharacter", SurgerySecondCharacter));
		Engine.Scenes.Add (("StitchesAndBandages", StitchesAndBandages));
		Engine.Scenes.Add (("Result", Result));
	}

	/// <summary>A UI object under the parent at a local position, with an Image shown or not.</summary>
	public static GameObject Ui (string name, GameObject parent, bool shown = true, float x = 0, float y = 0, string tag = "Untagged")
	{
		GameObject go = new GameObject (name);
		if (parent) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3 (x, y, 0);
		go.tag = tag;
		go.AddComponent<Image> ().enabled = shown;
		return go;
	}

	public static GameObject With<T> (this GameObject go, Action<T> set = null) where T : Component, new()
	{
		T component = go.AddComponent<T> ();
		set?.Invoke (component);
		return go;
	}

	/// <summary>The camera, and the ClipSound object with its clips named as audioPlay's fields.</summary>
	static GameObject Common ()
	{
		new GameObject ("Main Camera") { tag = "MainCamera" }.With<Camera> ();
		new GameObject ("ClipSound").With<AudioSource> ().With<audioPlay> (player => {
			foreach (FieldInfo field in typeof (audioPlay).GetFields ())
				if (field.FieldType == typeof (AudioClip)) field.SetValue (player, new AudioClip (field.Name));
		});
		return new GameObject ("Canvas");
	}

	static void MainMenu ()
	{
		GameObject canvas = Common ();
		GameObject character = Ui ("character", canvas);
		Ui ("eyesClosed", character, false);
		foreach (string name in new[] { "PlayBtn", "PrivacyBtn", "MoreAppsBtn", "RateAppBtn" }) Ui (name, canvas);
		new GameObject ("MainMenu").With<MainMenuScript> (menu => menu.character = character);
		new GameObject ("BackgroundSound").With<AudioSource> ().With<DontDestroy> ();
		new GameObject ("Chartboost").With<DontDestroy> ();
		new GameObject ("AppTrackerAndroid").With<DontDestroy> ();
	}

	static void LevelSelection ()
	{
		GameObject canvas = Common ();
		GameObject[] characters = { Ui ("Character1", canvas, true, -757, 437), Ui ("Character2", canvas, false, -757, 437) };
		Ui ("GoButton", canvas, false);
		Ui ("HomeButton", canvas);
		new GameObject ("LevelSelect").With<LevelSelectScript> (select => select.Character = characters);
	}
}
