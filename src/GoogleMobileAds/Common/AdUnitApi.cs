using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
	/// <summary>
	/// Generic interface used by both OS platform of mobile devices where listening to different type of ad events.
	/// </summary>
	internal interface IAdListener {

		/// <summary>
		/// Fires GoogleMobileAds.Api.IBannerView Event when an ad on an ad unit is loaded.
		/// </summary>
		void FireAdLoaded();

		/// <summary>
		/// Fires GoogleMobileAds.Api.IBannerView Event when an ad request has failed.
		/// </summary>
		void FireAdFailedToLoad(string message);

		/// <summary>
		/// Fires GoogleMobileAds.Api.IBannerView Event when an ad opens an overlay that covers the screen.
		/// </summary>
		void FireAdOpened();

		/// <summary>
		/// Fires GoogleMobileAds.Api.IBannerView Event when an ad is about to return to application after closing an
		/// overlay.
		/// </summary>
		void FireAdClosing();

		/// <summary>
		/// Fires GoogleMobileAds.Api.IBannerView Event when an ad has closed an overlay and has returned to app.
		/// </summary>
		void FireAdClosed();

		/// <summary>
		/// Fires GoogleMobileAds.Api.IBannerView Event when an ad will launch out of the app.
		/// </summary>
		void FireAdLeftApplication();
	}

	/// <summary>
	/// Platform client interface for banner ads.
	/// </summary>
	internal interface IGoogleMobileAdsBannerClient {

		/// <summary>
		/// Creates a new banner with AdSize at a given position on screen, when loading an ad it will take ad unit ID
		/// for identifying what kind of banner object to create in Java space.
		/// </summary>
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

		/// <summary>
		/// Starts loading an ad into the banner with AdRequest.
		/// </summary>
		void LoadAd(AdRequest request);

		/// <summary>
		/// Shows banner.
		/// </summary>
		void ShowBannerView();

		/// <summary>
		/// Hides banner.
		/// </summary>
		void HideBannerView();

		/// <summary>
		/// Destroys banner.
		/// </summary>
		void DestroyBannerView();
	}

	/// <summary>
	/// Platform client interface for interstitial ads.
	/// </summary>
	internal interface IGoogleMobileAdsInterstitialClient {

		/// <summary>
		/// Pass ad unit id to create new interstitial ad.
		/// </summary>
		void CreateInterstitialAd(string adUnitId);

		/// <summary>
		/// Starts loading ad with AdRequest.
		/// </summary>
		void LoadAd(AdRequest request);

		/// <summary>
		/// Returns whether an interstitial ad has been loaded and is ready to be shown.
		/// </summary>
		bool IsLoaded();

		/// <summary>
		/// Shows interstitial ad.
		/// </summary>
		void ShowInterstitial();

		/// <summary>
		/// Destroys interstitial ad.
		/// </summary>
		void DestroyInterstitial();
	}
}
