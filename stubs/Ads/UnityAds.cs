// Stand-in for the Unity Ads service. No ad server can be reached here: an ad is ready only when
// a test sets adAvailable. Each call is recorded in Engine.Log.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		/// <summary>The stand-in's switch: whether the service has an ad. Off by default.</summary>
		public static bool adAvailable;

		public static void Initialize (string gameId, bool testMode)
		{
			Engine.Record ("ad UnityAds initialize " + gameId);
		}

		public static bool IsReady () { return adAvailable; }

		public static void Show () { Engine.Record ("ad UnityAds show"); }
	}
}
