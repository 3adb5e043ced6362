// Stand-in for the Heyzap SDK's interstitial: no ad network can be reached here, so a show is
// only recorded in Engine.Log.
using UnityEngine;

public static class HZInterstitialAd
{
	public static void show (string tag) { Engine.Record ("ad Heyzap show " + tag); }
}
