/*
 * Checks the level selection scene reached from the main menu: the first character slides in, a
 * character swap locks touch for a second, Go shows an ad before loading the checkup, and Home
 * drops the kept objects before the menu rebuilds them.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;

public class LevelSelectTests
{
	readonly LevelSelectScript select;

	/// <summary>
	/// The click asks for a scene load, and one Engine.Step performs it at the end of the frame, so
	/// the level selection script exists before each test.
	/// </summary>
	public LevelSelectTests ()
	{
		Load (0);
		Player.Script<MainMenuScript> ().playButtonClick ();
		Engine.Step ();
		select = Player.Script<LevelSelectScript> ();
	}

	[Fact]
	public void FirstCharacterSlidesInAndAnAdIsRequested ()
	{
		Player.Wait (2.1f);
		Assert.Equal (-147, select.Character [0].transform.localPosition.x, 3);
		Assert.True (Shown ("GoButton"));
		Assert.Equal (1, Count ("ad AdMob load YOUR_ADMOB_INTERSTITIAL_UNIT_ID"));
	}

	[Fact]
	public void SelectCharacterSwapsAndLocksTouchForASecond ()
	{
		Player.Wait (0.1f);
		select.SelectCharacter (2);
		// Passing 2 stores 1; a call with 1 inside the next second is ignored, while the same call
		// after 1.1 seconds stores 0.
		Assert.Equal (1, StaticVariables.CharacterNo);
		Assert.True (select.Character [1].GetComponent<Image> ().enabled);
		Assert.False (select.Character [0].GetComponent<Image> ().enabled);
		Assert.Equal (-757, select.Character [0].transform.localPosition.x);
		select.SelectCharacter (1);
		Assert.Equal (1, StaticVariables.CharacterNo);
		Player.Wait (1.1f);
		select.SelectCharacter (1);
		Assert.Equal (0, StaticVariables.CharacterNo);
		Assert.True (select.Character [0].GetComponent<Image> ().enabled);
	}

	[Theory]
	[InlineData (false, "ad AlternateAdCall AdFail")]
	[InlineData (true, "ad AdMob show YOUR_ADMOB_INTERSTITIAL_UNIT_ID")]
	public void GoShowsAnAdThenRequestsTheCheckup (bool adMobHasAd, string adCall)
	{
		InterstitialAd.adAvailable = adMobHasAd;
		Player.Wait (0.1f);
		select.SelectLevel ();
		Player.Wait (0.9f);
		// The ad call appears between 0.9 and 1.1 seconds after Go; without an AdMob ad, the
		// alternate call is logged instead.
		Assert.Equal (0, Count (adCall));
		Player.Wait (0.2f);
		Assert.Equal (1, Count (adCall));
		Assert.Contains (Engine.Log, l => l.StartsWith ("scene 2"));
	}

	[Fact]
	public void HomeDropsTheKeptObjectsAndReloadsTheMenu ()
	{
		string[] kept = { "BackgroundSound", "Chartboost", "AppTrackerAndroid" };
		Player.Wait (0.1f);
		foreach (string name in kept) Assert.NotNull (Find (name));
		select.HomeBtn ();
		foreach (string name in kept) Assert.Null (Find (name));
		Player.Wait (0.1f);
		Assert.Equal (0, Application.loadedLevel);
		// Assert.Single shows that the reloaded menu made each kept object exactly once, with no
		// second copy beside the first.
		foreach (string name in kept) Assert.Single (Engine.Objects (), g => g.name == name);
	}
}
