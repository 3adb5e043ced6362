// Starts the game as Unity would, with scene 0, and plays it through once as a player would,
// printing each scene loaded, sound played, address opened and ad call. `-- 1` plays it with
// the second character.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main (string[] args)
	{
		// With no argument the run uses character 0; a non-numeric argument makes int.Parse throw
		// before anything loads. Only 1 selects the second character at level select, while
		// Surgery sends every nonzero value down the second character's path.
		int character = args.Length > 0 ? int.Parse (args [0]) : 0;
		// The scene list must be registered before LoadLevel, because LoadLevel looks the scene up
		// by its index in that list.
		Scenes.Register ();
		// The reporter is set before the first load so that the sounds and ad calls of scene 0 are
		// printed as well.
		Engine.Report = line => Console.WriteLine ("   [" + line + "]");
		Engine.LoadLevel (0);
		// Each step runs on the scene that the step before it left loaded. The short wait that
		// ends each step lets the requested level load, since LoadLevel only loads at the end of
		// the frame.
		MainMenu ();
		LevelSelection (character);
		Checkup ();
		Surgery (character);
		Stitches ();
		Bandages ();
		Result ();
	}

	static void MainMenu ()
	{
		Player.Say ("main menu: the character blinks; watching it for three seconds");
		Player.Wait (3);
		Player.Say ("Play");
		// The handler is called directly, as a press on the Play button would call it.
		Player.Script<MainMenuScript> ().playButtonClick ();
		Player.Wait (0.1f);
	}

	static void LevelSelection (int character)
	{
		LevelSelectScript select = Player.Script<LevelSelectScript> ();
		Player.Say ("level select: the first character slides in");
		Player.Wait (2);
		Player.Say ("choose the second character");
		// Choosing 2 and then 1 leaves the first character chosen unless the branch below chooses
		// 2 again.
		select.SelectCharacter (2);
		Player.Wait (1.2f);
		Player.Say ("choose the first character");
		select.SelectCharacter (1);
		Player.Wait (1.2f);
		if (character == 1) {
			Player.Say ("choose the second character again");
			select.SelectCharacter (2);
			Player.Wait (1.2f);
		}
		// This prints whatever StaticVariables.CharacterNo holds after the selections.
		Player.Say ("Go with character " + StaticVariables.CharacterNo);
		select.SelectLevel ();
		Player.Wait (1.1f);
	}

	static void Checkup ()
	{
		// The order matters because later tool buttons are built tagged "NotMove" and are unlocked
		// one by one. Light comes after ShirtOff because LightTop is locked until then.
		Stethoscope ();
		Thermometer ();
		BloodPressure ();
		Injection ();
		ShirtOff ();
		Light ();
		Player.Say ("Next");
		Player.Script<TouchTools> ().NextButton ();
		Player.Wait (0.1f);
	}

	public static void Stethoscope ()
	{
		Player.Use ("checkup: the stethoscope on the heart", "SthethoscopeBtn", "SthetoscopeTool", "heartColl", 4.5f);
		Player.Say ("tick1 shown: " + Player.Shown ("tick1"));
	}

	public static void Thermometer ()
	{
		Player.Use ("the thermometer in the mouth", "ThermBtn", "ThermTool", "MouthColl", 4.5f);
		Player.Say ("tick2 shown: " + Player.Shown ("tick2"));
	}

	public static void BloodPressure ()
	{
		Player.Say ("blood pressure on the hand");
		// Drag is used here instead of Use so the readings can be sampled three times, 0.1 s
		// apart, before the remaining 4.5 s: 4.8 s in all.
		Player.Drag ("BpBtn", "BpTool", "handColl");
		for (int i = 0; i < 3; i++) {
			Player.Wait (0.1f);
			Player.Say ("reading " + GameObject.Find ("Text1").GetComponent<Text> ().text + "/" + GameObject.Find ("Text2").GetComponent<Text> ().text);
		}
		Player.Wait (4.5f);
		Player.Say ("tick3 shown: " + Player.Shown ("tick3"));
	}

	public static void Injection ()
	{
		// A 1 s wait is enough before the plunger. Dragging injhandle with no spot moves the
		// finger to the middle of the screen and triggers no collider.
		Player.Use ("the injection on the hand, then a push of its plunger", "InjBtn", "InjTool", "handColl", 1);
		Player.Drag ("injhandle");
		Player.Wait (4.5f);
		Player.Say ("tick4 shown: " + Player.Shown ("tick4"));
	}

	public static void ShirtOff ()
	{
		Player.Say ("shirt off");
		// Calls the handler directly; no drag is involved.
		Player.Script<TouchTools> ().ShirtOffFunction ();
		Player.Wait (1.2f);
		Player.Say ("last shirt frame shown: " + Player.Shown ("shirt4") + ", light unlocked: " + (GameObject.Find ("LightTop").tag != "NotMove"));
	}

	public static void Light ()
	{
		// The button and the tool are the same object, so LightTop itself touches LightColl.
		Player.Use ("the light to the patient", "LightTop", "LightTop", "LightColl", 0.5f);
		Player.Say ("Next shown: " + Player.Shown ("NextBtn"));
	}

	static void Surgery (int character)
	{
		Cuts ();
		PluckingTools ();
		Germs ();
		// Character 0 takes the zoom, knife, pump and cream path. Any other value takes the clip,
		// gripper, new liver and blood path, matching the two surgery scenes.
		if (character == 0) {
			Zoom ();
			KnifeOnLiver ();
			Pump ();
			Cream ();
		} else {
			Clip ();
			Gripper ();
			NewLiver ();
			Blood ();
		}
		Player.Say ("Next");
		Player.Script<TouchTools> ().NextButton2 ();
		Player.Wait (0.1f);
	}

	public static void Cuts ()
	{
		Player.Say ("surgery: the knife drawn down the three cuts");
		// 700 frames of -1 each move the finger 700 screen units down from the knife.
		Player.Stroke ("knife1", 700, -1);
		Player.Say ("cuts done: " + StaticVariables.cut1Complete + " " + StaticVariables.cut2Complete + " " + StaticVariables.cut3Complete);
	}

	public static void PluckingTools ()
	{
		for (int i = 1; i <= 3; i++) {
			Player.Say ("plucking tool " + i + " from the tray to its spot");
			// The same tray button is dragged each time, but the tool that must reach the spot is
			// a different one on each pass.
			Player.Drag ("pluckingToolTray", "pluckingTool" + i, "pluckingColl" + i);
			Player.Wait (1);
		}
		Player.Wait (1);
		Player.Say ("germs shown: " + Player.Shown ("germ1") + " " + Player.Shown ("germ2"));
	}

	/// <summary>Picks the germ with the tweezer, then drops the tweezer on the tray that slid in.</summary>
	public static void PickGerm (string tweezer, string germ, string tray)
	{
		Player.Say ("the tweezer picks " + germ + " and bins it on " + tray);
		// The tweezer is both the button and the tool: the first drag takes it onto the germ, the
		// second onto the tray.
		Player.Drag (tweezer, tweezer, germ);
		Player.Wait (1.2f);
		Player.Drag (tweezer, tweezer, tray);
		Player.Wait (1.6f);
	}

	public static void Germs ()
	{
		PickGerm ("tweezerToolTray", "germ1", "GermsTray");
		PickGerm ("tweezerToolTray", "germ2", "GermsTray");
	}

	public static void Zoom ()
	{
		Player.Use ("the zoom tool on the liver", "zoomingToolTray", "zoomingToolTray", "zoomColl", 0.1f);
		PickGerm ("tweezerToolOnZoom", "germ1Zoom", "GermsTray1");
		PickGerm ("tweezerToolOnZoom", "germ2Zoom", "GermsTray1");
		// Find returns null when the screen is gone, so this prints true once it is closed.
		Player.Say ("zoom screen closed: " + !GameObject.Find ("secondScreen"));
	}

	public static void KnifeOnLiver ()
	{
		Player.Use ("the knife on the liver", "KnifeToolTray", "KnifeToolTray", "LiverColl", 3.5f);
	}

	public static void Pump ()
	{
		Player.Use ("the pump on the liver", "pumpToolTray", "pump1", "PumpColl", 2.5f);
	}

	public static void Cream ()
	{
		Player.Use ("the cream on the liver", "creamToolTray", "creamToolMove", "PumpColl", 3.5f);
		Player.Say ("Next shown: " + Player.Shown ("NextBtn"));
	}

	public static void Clip ()
	{
		Player.Use ("the clip on the liver", "ClipToolTray", "ClipToolTray", "ClipColl", 0.5f);
	}

	public static void Gripper ()
	{
		Player.Use ("the gripper takes the liver to the tray", "GripperToolTray", "GripperToolTray", "Liver", 1.2f);
		// A second drag carries the gripped liver from the patient to LiverTray.
		Player.Drag ("GripperToolTray", "GripperToolTray", "LiverTray");
		Player.Wait (3);
	}

	public static void NewLiver ()
	{
		Player.Use ("the new liver placed", "LiverWithOutBlood", "LiverWithOutBlood", "LiverWithoutColl", 0.5f);
	}

	public static void Blood ()
	{
		Player.Use ("the blood bottle on the patient", "BloodBottleToolTray", "BloodBottleToolTray", "BloodColl", 3.5f);
		Player.Say ("Next shown: " + Player.Shown ("NextBtn"));
	}

	public static void Stitches ()
	{
		// Twelve drags, cut by cut, 1.8 s each, take 21.6 s in all.
		for (int cut = 1; cut <= 3; cut++)
			for (int stitch = 1; stitch <= 4; stitch++) {
				Player.Say ("the needle on stitch " + stitch + " of cut " + cut);
				Player.Drag ("needle", "needle", "Stitch" + stitch + "Cut" + cut);
				Player.Wait (1.8f);
			}
		Player.Say ("bandage tray unlocked: " + (GameObject.Find ("bandageTray").tag != "NotMove"));
	}

	public static void Bandages ()
	{
		for (int bandage = 1; bandage <= 7; bandage++) {
			Player.Say ("the bandage tray on bandage " + bandage);
			Player.Drag ("bandageTray", "bandageTray", "bandage" + bandage + "Coll");
			Player.Wait (2.7f);
		}
	}

	static void Result ()
	{
		// CharacterNo is used 0-based here: 0 reads bandaged1 and 1 reads bandaged2, the names the
		// result scene builds.
		Player.Say ("result: the character, bandaged: " + Player.Shown ("bandaged" + (StaticVariables.CharacterNo + 1)));
		Player.Wait (3.5f);
		Player.Say ("Home");
		Player.Script<TouchTools> ().HomeBtn ();
		Player.Wait (0.1f);
	}
}
