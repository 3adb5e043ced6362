// Stand-in for the Chartboost SDK's interstitials. No ad server can be reached here: a cache
// request succeeds only when a test sets adAvailable, and otherwise raises the fail event. Each
// cache and show is recorded in Engine.Log.
using System;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		readonly string name;

		CBLocation (string name) { this.name = name; }

		public static readonly CBLocation Default = new CBLocation ("Default");

		public override string ToString () { return name; }
	}

	public enum CBImpressionError { NoAdFound }

	public static class Chartboost
	{
		/// <summary>The stand-in's switch: whether a cache request finds an ad. Off by default.</summary>
		public static bool adAvailable;

		static bool cached;

		public static event Action<CBLocation> didCacheInterstitial;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;

		public static bool hasInterstitial (CBLocation location) { return cached; }

		public static void cacheInterstitial (CBLocation location)
		{
			Engine.Record ("ad Chartboost cache " + location);
			cached = adAvailable;
			if (cached) didCacheInterstitial?.Invoke (location);
			else didFailToLoadInterstitial?.Invoke (location, CBImpressionError.NoAdFound);
		}

		public static void showInterstitial (CBLocation location)
		{
			Engine.Record ("ad Chartboost show " + location);
			cached = false;
		}

		internal static void Reset ()
		{
			adAvailable = cached = false;
			didCacheInterstitial = null;
			didFailToLoadInterstitial = null;
		}
	}
}
