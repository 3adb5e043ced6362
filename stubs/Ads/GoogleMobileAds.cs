// Stand-in for the Google Mobile Ads (AdMob) plug-in's interstitial. No ad server can be reached
// here: a loaded request is filled only when a test sets adAvailable. Each load and show is
// recorded in Engine.Log.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class InterstitialAd
	{
		/// <summary>The stand-in's switch: whether a request gets an ad. Off by default.</summary>
		public static bool adAvailable;

		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd (AdRequest request)
		{
			Engine.Record ("ad AdMob load " + adUnitId);
			loaded = adAvailable;
		}

		public bool IsLoaded () { return loaded; }

		public void Show ()
		{
			Engine.Record ("ad AdMob show " + adUnitId);
			loaded = false;
		}
	}
}
