// Stand-in for TsAdsManager, the ad and store-rating services, which are not rebuilt: each call
// prints one line that says what was asked, and nothing is shown.
using System;

public static class TsAdsManager {
	public static void InitializeAdmobInterstitial() { Console.WriteLine("TsAdsManager.InitializeAdmobInterstitial: an AdMob interstitial would be set up"); }
	public static void ShowUnityAd() { Console.WriteLine("TsAdsManager.ShowUnityAd: a Unity ad would be shown"); }
	public static void ShowChartboost() { Console.WriteLine("TsAdsManager.ShowChartboost: a Chartboost ad would be shown"); }
	public static void RateUs() { Console.WriteLine("TsAdsManager.RateUs: the store page would open to rate the game"); }
}
