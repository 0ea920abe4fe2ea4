// Stand-in for Chartboost (a service, not rebuilt): shows nothing and writes one line to the log.
using UnityEngine;

namespace ChartboostSDK
{
	public static class Chartboost
	{
		public static void showInterstitial(string location) { Debug.Log("Chartboost interstitial " + location); }
	}
}
