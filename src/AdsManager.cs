/*
 * Keeps one ad controller alive across scene loads. On the first Awake it loads and shows a top
 * AdMob banner, loads an AdMob interstitial, sets up Chartboost caching and starts Unity Ads where
 * supported. Callers reach it through Instance and call showInterstitialAdsInCounter, which
 * rotates interstitials through AdMob, Unity Ads and Chartboost, with currentAdCounter holding the
 * place in that rotation.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdsManager : MonoBehaviour
{
		public string adUnitIdBanner = "ca-app-pub-0000000000000000/0000000000";
		public string adUnitIdInterstitial = "ca-app-pub-0000000000000000/1111111111";
		public string unityId = "YOUR_UNITY_GAME_ID";

		public static AdsManager adsInitializer;
		public bool unityTestMode;

		public BannerView bannerView;
		public InterstitialAd interstitial;

		/// <summary>
		/// Place in the interstitial rotation: 0 before the AdMob turn, 1 after it and 2 during the
		/// Unity Ads turn; it goes back to 0 when Chartboost shows.
		/// </summary>
		int currentAdCounter = 0;

		public static AdsManager Instance {
				get {
						return adsInitializer;
				}
		}

		void Awake ()
		{
				// The first instance becomes the singleton and sets up the ads, so setup runs
				// once; any later copy is destroyed.
				if (!adsInitializer) {
						adsInitializer = this;
						MyStart ();
				} else if (adsInitializer != this) {
						Destroy (gameObject);   
				}
				DontDestroyOnLoad (gameObject);
		}

		void MyStart ()
		{
				RequestBanner ();
				ChartboostSDK.Chartboost.setAutoCacheAds (true);
				ChartboostSDK.Chartboost.setMediation (ChartboostSDK.CBMediation.AdMob, "1.0");

				if (UnityEngine.Advertisements.Advertisement.isSupported) {
						if (!UnityEngine.Advertisements.Advertisement.isInitialized) {
								UnityEngine.Advertisements.Advertisement.Initialize (unityId, unityTestMode);
						}
				}
		}

		private void RequestBanner ()
		{
				bannerView = new BannerView (adUnitIdBanner, AdSize.SmartBanner, AdPosition.Top);
				AdRequest request = new AdRequest.Builder ().Build ();
				bannerView.LoadAd (request);
				showAdmobBannerView ();

				requestAdmobInterstitial ();
		}


		private void requestAdmobInterstitial ()
		{
				interstitial = new InterstitialAd (adUnitIdInterstitial);
				AdRequest request = new AdRequest.Builder ().Build ();
				interstitial.LoadAd (request);
		}

		public void showAdmobInter ()
		{
				if (interstitial.IsLoaded ()) {
						interstitial.Show ();
				}
				// A fresh interstitial is requested on every call, whether or not one was shown.
				requestAdmobInterstitial ();
		}

		public void showAdmobBannerView ()
		{
				bannerView.Show();
		}


		public void showChartBoostInterstitial ()
		{
				ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
		}

		public void showUnityAds ()
		{
				if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
						UnityEngine.Advertisements.Advertisement.Show ();
				} else if (currentAdCounter != 0) {
						showInterstitialAdsInCounter ();
				}
		}

		public void showInterstitialAdsInCounter ()
		{
				currentAdCounter++;
				switch (currentAdCounter) {
				case 1:
						showAdmobInter ();
						break;
				case 2:
						showUnityAds ();
						break;
				case 3:
						currentAdCounter = 0;
						showChartBoostInterstitial ();
						break;
				default:
						currentAdCounter = 0;
						showChartBoostInterstitial ();
						break;

				}
		}
}
