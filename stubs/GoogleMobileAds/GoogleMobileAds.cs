// Stand-in for the Google Mobile Ads SDK: no ad is fetched; the banner and the interstitial print what
// they would show.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class BannerView
	{
		readonly AdPosition position;

		public BannerView(AdPosition position)
		{
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("ad: banner at " + position);
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public void Show()
		{
			if (loaded) Debug.Log("ad: interstitial");
		}
	}
}
