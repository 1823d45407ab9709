// Stand-ins for the Heyzap and Google Mobile Ads SDKs: no ad network is reached. An interstitial
// "fetched" or "requested" is only recorded, and one "shown" is a log line.
using System;
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		internal static bool started;

		public static void Start(string publisherId, int flags)
		{
			started = true;
			Debug.Log("Heyzap started for " + publisherId);
		}
	}

	public static class HZInterstitialAd
	{
		static bool available;

		/// <summary>Makes an interstitial available, once Heyzap is started.</summary>
		public static void Fetch() => available |= HeyzapAds.started;

		public static bool IsAvailable() => available;

		/// <summary>Shows the fetched interstitial and uses it up.</summary>
		public static void Show()
		{
			if (!available)
				return;
			available = false;
			Debug.Log("Heyzap: interstitial shown");
		}
	}
}

namespace GoogleMobileAds.Api
{
	public class AdRequest { }

	public class AdSize { }

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }
}

/// <summary>The "Admob" object's component.</summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public int interstitialRequests;

	public void RequestInterstitial()
	{
		interstitialRequests++;
		Debug.Log("Google Mobile Ads: interstitial requested");
	}
}
