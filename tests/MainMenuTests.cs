/*
 * Checks the main menu: the character's blink, the play and link buttons with their click sound,
 * ad polling with its Heyzap fallback, and the settings and quit calls that must happen only once,
 * all read from images and the engine log.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;

public class MainMenuTests
{
	public MainMenuTests () { Load (0); }

	[Fact]
	public void CharacterBlinksEachSecond ()
	{
		Image face = Find ("character").GetComponent<Image> ();
		Image closed = Find ("eyesClosed").GetComponent<Image> ();
		Player.Wait (1);
		// The eyes close at one second and open again at two.
		Assert.False (face.enabled);
		Assert.True (closed.enabled);
		Player.Wait (1);
		Assert.True (face.enabled);
		Assert.False (closed.enabled);
	}

	[Fact]
	public void PlayClicksAndLoadsLevelSelection ()
	{
		Player.Script<MainMenuScript> ().playButtonClick ();
		Player.Wait (0.1f);
		// The click sound is logged ahead of the scene line, so the sound starts before the load.
		Assert.True (Engine.Log.IndexOf (Sound (13)) < Engine.Log.IndexOf ("scene 1 LevelSelection"));
		Assert.Equal (1, Count (Sound (13)));
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void LinksOpenTheirAddresses ()
	{
		MainMenuScript menu = Player.Script<MainMenuScript> ();
		menu.PrivacyClicked ();
		Player.Wait (0.1f);
		// The privacy link plays no click, while More Apps and Rate App add one each, for two in
		// all.
		Assert.Equal (0, Count (Sound (13)));
		menu.MoreApps ();
		menu.RateApp ();
		Player.Wait (0.1f);
		Assert.Equal (new[] { "url http://games.example/privacy.html", "url " + AdNetworkID_Android.MORE_APPS_URL, "url " + AdNetworkID_Android.RateApp_URL },
			Engine.Log.FindAll (l => l.StartsWith ("url ")));
		Assert.Equal (2, Count (Sound (13)));
	}

	[Fact]
	public void WithNoAdEachPollCachesAndHeyzapShowsInstead ()
	{
		Player.Wait (2.2f);
		// With no Chartboost ad, 2.2 seconds give three cache calls, each paired with a Heyzap
		// show; calling HeyzApShow directly adds a fourth.
		Assert.Equal (3, Count ("ad Chartboost cache Default"));
		Assert.Equal (3, Count ("ad Heyzap show default"));
		Assert.Equal (0, Count ("ad Chartboost show Default"));
		Player.Script<MainMenuScript> ().HeyzApShow ();
		Assert.Equal (4, Count ("ad Heyzap show default"));
	}

	[Fact]
	public void AnAvailableChartboostAdIsShownOnceAndPollingStops ()
	{
		Chartboost.adAvailable = true;
		Player.Wait (3);
		// Once an ad is available it is cached and shown once, and no further polls or fallbacks
		// follow within three seconds.
		Assert.Equal (1, Count ("ad Chartboost cache Default"));
		Assert.Equal (1, Count ("ad Chartboost show Default"));
		Assert.Equal (0, Count ("ad Heyzap show default"));
	}

	[Fact]
	public void SecondMenuStartMakesNoSecondSettingsCallNorDoubleFallback ()
	{
		Assert.Equal (1, Count ("ad GSS network call"));
		Assert.Equal (1, Count ("ad TenlogixAds init null"));
		Player.Script<MainMenuScript> ().playButtonClick ();
		Player.Wait (0.1f);
		Player.Script<LevelSelectScript> ().HomeBtn ();
		Player.Wait (0.1f);
		Assert.Equal (0, Application.loadedLevel);
		// Returning to the menu repeats no settings call, and after the log is cleared the cache
		// and Heyzap counts stay equal, so no second fallback runs beside the first.
		Assert.Equal (1, Count ("ad GSS network call"));
		Engine.Log.Clear ();
		Player.Wait (1.1f);
		Assert.Equal (Count ("ad Chartboost cache Default"), Count ("ad Heyzap show default"));
	}

	[Fact]
	public void QuitReachesTenlogix ()
	{
		Engine.Quit ();
		Assert.Equal (1, Count ("ad TenlogixAds onApplicationQuit"));
	}
}
