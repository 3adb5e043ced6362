/*
 * Tests the stitching and bandaging steps of scene 5 and the result scene 6. Each test starts a
 * fresh game with Load and drives it with Player drags, direct triggers and timed waits. It then
 * checks StaticVariables flags, logged sounds, tags and the loaded level. Program.Stitches and
 * Program.Bandages replay finished steps so a test can start further along. The tests read NotMove
 * on a tool as busy and Untagged as ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static TestGame;

public class StitchesAndResultTests
{
	/// <summary>
	/// Passes the needle both as the grabbed object and as the object that moves onto the spot.
	/// </summary>
	static void Stitch (string spot) { Player.Drag ("needle", "needle", spot); }

	static bool Open (GameObject go) { return go.GetComponent<Image> ().enabled; }

	[Fact]
	public void StitchesGoInOrderAndUnlockTheBandageTray ()
	{
		Load (5);
		// Starting at the second stitch is refused: the flag stays false and no stitch sound is
		// logged.
		Stitch ("Stitch2Cut1");
		Assert.False (StaticVariables.Stitch2Cut1Treat);
		Assert.Equal (0, Count (Sound (9)));
		Player.Wait (1.2f);
		GameObject previous = null;
		for (int cut = 1; cut <= 3; cut++)
			for (int stitch = 1; stitch <= 4; stitch++) {
				GameObject spot = Find ("Stitch" + stitch + "Cut" + cut);
				Stitch (spot.name);
				Engine.Step ();
				Assert.Equal ("NotMove", Find ("needle").tag);
				// The count is a running total, so cut 2, stitch 3 expects (2 - 1) * 4 + 3 = 7.
				Assert.Equal ((cut - 1) * 4 + stitch, Count (Sound (9)));
				Assert.True (Open (spot));
				// A cut's first stitch hides the cut image itself, and each later stitch hides the
				// one before it, so only the newest stitch stays drawn.
				Assert.False (Open (stitch == 1 ? spot.transform.parent.gameObject : previous));
				previous = spot;
				if (cut == 3 && stitch == 4) break;
				Player.Wait (1.3f);
				Assert.Equal ("Untagged", Find ("needle").tag);
				Assert.Equal ("NotMove", Find ("bandageTray").tag);
				Player.Wait (0.5f);
				// 1.8 s after a stitch the needle is back at its home spot.
				Assert.Equal (new Vector3 (-192, -374, 0), Find ("needle").transform.localPosition);
			}
		Player.Wait (1.8f);
		Assert.Equal ("NotMove", Find ("needle").tag);
		// After the twelfth stitch the needle stays locked and the bandage tray opens instead.
		Assert.Equal ("Untagged", Find ("bandageTray").tag);
	}

	[Fact]
	public void NeedleIgnoresTheNextStitchUntilItIsHome ()
	{
		Load (5);
		Stitch ("Stitch1Cut1");
		Player.Wait (1.3f);
		// Fires the needle's touch on the next stitch 1.3 s in, before the needle is home, and the
		// touch must not count.
		Engine.Trigger (Find ("needle"), Find ("Stitch2Cut1"));
		Assert.False (StaticVariables.Stitch2Cut1Treat);
		Player.Wait (0.5f);
		Stitch ("Stitch2Cut1");
		Assert.True (StaticVariables.Stitch2Cut1Treat);
	}

	[Fact]
	public void BandagesGoInOrderThenTheResultLoads ()
	{
		Load (5);
		Program.Stitches ();
		GameObject tray = Find ("bandageTray");
		Player.Drag ("bandageTray", "bandageTray", "bandage2Coll");
		Assert.False (StaticVariables.bandage2Done);
		Player.Wait (1.2f);
		for (int bandage = 1; bandage <= 7; bandage++) {
			Player.Drag ("bandageTray", "bandageTray", "bandage" + bandage + "Coll");
			Assert.Equal ("NotMove", tray.tag);
			Assert.False (tray.GetComponent<BoxCollider2D> ().enabled);
			Player.Wait (1.1f);
			Assert.Equal (bandage, Count (Sound (10)));
			Assert.Equal (1, Find ("bandage" + bandage).transform.localScale.x);
			if (bandage == 7) break;
			Player.Wait (1.6f);
			Assert.Equal (new Vector3 (60, -387, 0), tray.transform.localPosition);
			Assert.Equal ("Untagged", tray.tag);
			Assert.True (tray.GetComponent<BoxCollider2D> ().enabled);
		}
		Player.Wait (0.3f);
		Assert.Equal (5, Application.loadedLevel);
		Player.Wait (0.2f);
		// The result scene loads between 1.4 s and 1.6 s after the seventh bandage is dropped.
		Assert.Equal (6, Application.loadedLevel);
	}

	[Fact]
	public void ResultShowsTheChosenCharacterBandagedOnlyAfterTheLastBandage ()
	{
		// With no bandages done, character 1 shows with its own image drawn and child 3 hidden.
		Load (6, 1);
		EyesBlinking result = Player.Script<EyesBlinking> ();
		Assert.False (result.character [0].activeSelf);
		Assert.True (result.character [1].activeSelf);
		Assert.True (Open (result.character [1]));
		Assert.False (Open (result.character [1].transform.GetChild (3).gameObject));
		Image eyes = result.character [1].transform.GetChild (5).GetComponent<Image> ();
		Player.Wait (1.5f);
		Assert.True (eyes.enabled);
		Player.Wait (1.5f);
		Assert.False (eyes.enabled);

		Load (5);
		Program.Stitches ();
		Program.Bandages ();
		result = Player.Script<EyesBlinking> ();
		Assert.True (result.character [0].activeSelf);
		// Once every bandage is done, the result swaps the character's own image for child 3.
		Assert.False (Open (result.character [0]));
		Assert.True (Open (result.character [0].transform.GetChild (3).gameObject));
	}

	[Theory]
	[InlineData (false, "ad AlternateAdCall AdFail")]
	[InlineData (true, "ad UnityAds show")]
	public void ResultShowsTheFinalAdThreeSecondsIn (bool unityHasAd, string adCall)
	{
		Load (6);
		// The scene has already logged its single initialize call, so this setting only affects
		// the call made about three seconds in.
		Advertisement.adAvailable = unityHasAd;
		Assert.Equal (1, Count ("ad UnityAds initialize YOUR_GAME_ID"));
		Player.Wait (2.9f);
		Assert.Equal (0, Count (adCall));
		Player.Wait (0.2f);
		Assert.Equal (1, Count (adCall));
	}

	[Fact]
	public void HomeFromTheResultClearsTheFlagsAndLoadsLevelSelection ()
	{
		Load (5);
		Program.Stitches ();
		Program.Bandages ();
		Assert.True (StaticVariables.bandage7Done && StaticVariables.Stitch4Cut3Treat);
		Player.Script<TouchTools> ().HomeBtn ();
		// HomeBtn clears the flags at once, and level 1 follows within 0.1 s.
		Assert.False (StaticVariables.bandage7Done || StaticVariables.Stitch4Cut3Treat);
		Player.Wait (0.1f);
		Assert.Equal (1, Application.loadedLevel);
	}
}
