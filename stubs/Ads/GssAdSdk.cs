// Stand-in for the GSS ad SDK: its network handler, TenlogixAds and AlternateAdCall. No ad
// server can be reached here, so the network call answers NetworkCallFailure. Each call is
// recorded in Engine.Log.
using UnityEngine;

namespace GssAdSdk
{
	/// <summary>A script that asks for the SDK's ad settings and is told how the call ended.</summary>
	public abstract class GSSNetworkHandlerDelegate : MonoBehaviour
	{
		public abstract void NetworkCallFailure (string errorMsg);
		public abstract void NetworkCallSuccess (string data);
	}

	public static class GSSNetworkHandler
	{
		public static void makeNetworkCall (GSSNetworkHandlerDelegate handler)
		{
			Engine.Record ("ad GSS network call");
			handler.NetworkCallFailure ("no ad server can be reached");
		}
	}

	public static class TenlogixAds
	{
		public static bool tenlogixAdsSdk_initialized;

		public static void init (string data)
		{
			Engine.Record ("ad TenlogixAds init " + (data ?? "null"));
			tenlogixAdsSdk_initialized = true;
		}

		public static void onApplicationQuit () { Engine.Record ("ad TenlogixAds onApplicationQuit"); }
	}
}

public static class AlternateAdCall
{
	public static void CallInterstitialAd (string reason) { Engine.Record ("ad AlternateAdCall " + reason); }
}
