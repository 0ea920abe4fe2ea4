using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;

/// <summary>
/// The game's ad and rating calls.
/// </summary>
public class AdsManager
{
	public static void showInterstitial()
	{
		InterstitialAd interstitial = new InterstitialAd ("interstitial");
		interstitial.LoadAd (new AdRequest ());
		interstitial.Show ();
	}

	public static void ShowUnityAd()
	{
		Advertisement.Show ("video");
	}

	public static void ShowChartboost()
	{
		Chartboost.showInterstitial ("Default");
	}

	/// <summary>
	/// Opens the game's store page, found by the application's identifier.
	/// </summary>
	public static void RateUs()
	{
		Application.OpenURL ("market://details?id=" + Application.identifier);
	}
}
