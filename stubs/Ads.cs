// Stand-in for the AdMob, Chartboost and Unity Ads SDKs.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdSize { SmartBanner }
	public enum AdPosition { Top }

	public class AdRequest
	{
		public class Builder { public AdRequest Build () { return new AdRequest (); } }
	}

	public class BannerView
	{
		string adUnitId;
		public BannerView (string adUnitId, AdSize size, AdPosition position) { this.adUnitId = adUnitId; }
		public void LoadAd (AdRequest request) { }
		public void Show () { Console.WriteLine ("AdMob banner: " + adUnitId); }
	}

	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;
		public InterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }
		/// <summary>
		/// Loading finishes at once here, so IsLoaded is true immediately; the AdMob SDK loads
		/// asynchronously.
		/// </summary>
		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () { return loaded; }
		public void Show () { Console.WriteLine ("AdMob interstitial: " + adUnitId); }
	}
}

namespace ChartboostSDK
{
	public enum CBMediation { AdMob }
	public enum CBLocation { Default }

	public static class Chartboost
	{
		public static void setAutoCacheAds (bool autoCache) { }
		public static void setMediation (CBMediation mediation, string version) { }
		public static void showInterstitial (CBLocation location) { Console.WriteLine ("Chartboost interstitial: " + location); }
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported = true;
		public static bool isInitialized;
		/// <summary>
		/// Initialization completes at once here, unlike Unity Ads, which initializes
		/// asynchronously.
		/// </summary>
		public static void Initialize (string gameId, bool testMode) { isInitialized = true; }
		public static bool IsReady () { return isInitialized; }
		public static void Show () { Console.WriteLine ("Unity Ads: video"); }
	}
}
