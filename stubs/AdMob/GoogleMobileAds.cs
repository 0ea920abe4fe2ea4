// Stand-in for the AdMob plug-in (a service, not rebuilt): the three types that src/GoogleMobileAds
// names, and an interstitial that shows nothing and writes one line to the log.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class InterstitialAd
	{
		string adUnitId;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { }

		public void Show() { Debug.Log("AdMob interstitial " + adUnitId); }
	}
}
