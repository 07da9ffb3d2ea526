using GoogleMobileAds.Api;
using ChartboostSDK;
using UnityEngine.Advertisements;

/// <summary>
/// The game's ads: a Google banner and interstitial, a Chartboost interstitial and a Unity ad. Each
/// call shows its ad at once.
/// </summary>
public class AdManager {

	public static void showBannerAd(){
		new BannerView(AdPosition.Bottom).LoadAd(new AdRequest());
	}

	public static void showInterstitialAd(){
		InterstitialAd interstitial = new InterstitialAd();
		interstitial.LoadAd(new AdRequest());
		interstitial.Show();
	}

	public static void ShowChartboost(){
		Chartboost.showInterstitial();
	}

	public static void ShowUnityAd(){
		Advertisement.Show();
	}
}
