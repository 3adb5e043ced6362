// Starts the game as Unity would, with scene 0, and plays it through once as a player would,
// printing each scene loaded, sound played, address opened and ad call. `-- 1` plays it with
// the second character.
using System;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		int character = args.Length > 0 ? int.Parse (args [0]) : 0;
		Scenes.Register ();
		Engine.Report = line => Console.WriteLine ("   [" + line + "]");
		Engine.LoadLevel (0);
		MainMenu ();
		LevelSelection (character);
	}

	static void MainMenu ()
	{
		Player.Say ("main menu: the character blinks; watching it for three seconds");
		Player.Wait (3);
		Player.Say ("Play");
		Player.Script<MainMenuScript> ().playButtonClick ();
		Player.Wait (0.1f);
	}

	static void LevelSelection (int character)
	{
		LevelSelectScript select = Player.Script<LevelSelectScript> ();
		Player.Say ("level select: the first character slides in");
		Player.Wait (2);
		Player.Say ("choose the second character");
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
		Player.Say ("Go with character " + StaticVariables.CharacterNo);
		select.SelectLevel ();
		Player.Wait (1.1f);
	}
}
