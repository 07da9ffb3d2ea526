// Stand-in for the Chartboost SDK: no ad is fetched; the interstitial prints what it would show.
using UnityEngine;

namespace ChartboostSDK
{
	public static class Chartboost
	{
		public static void showInterstitial()
		{
			Debug.Log("ad: Chartboost interstitial");
		}
	}
}
