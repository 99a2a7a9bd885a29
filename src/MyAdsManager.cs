using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The game's ads and its store page, called from the menu and the scenes.
/// </summary>
public static class MyAdsManager
{
	const string appId = "com.kidsgame.cleanup";
	const string interstitialUnitId = "ca-app-pub-0000000000000000/0000000000";

	static InterstitialAd interstitial;

	/// <summary>
	/// Creates the interstitial and loads it, so that a later ShowAdmobInterstitial can show it.
	/// </summary>
	public static void InitializeAdmobInterstitial()
	{
		interstitial = new InterstitialAd(interstitialUnitId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public static void ShowAdmobInterstitial()
	{
		if (interstitial != null && interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}

	public static void ShowUnityAd()
	{
		Advertisement.Show();
	}

	public static void RateUs()
	{
		Application.OpenURL("market://details?id=" + appId);
	}
}
