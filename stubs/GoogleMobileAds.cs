// Stand-in for the rest of the Google Mobile Ads plug-in and its ad network, which can't be had
// here: an interstitial loads at once and showing it prints its ad unit id.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api {
	public class AdSize {}
	public class AdRequest {}
}

namespace GoogleMobileAds.Common {
	internal class AdNetworkInterstitialClient : IGoogleMobileAdsInterstitialClient {
		private string adUnitId;
		private bool loaded;
		public void CreateInterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () { return loaded; }
		public void ShowInterstitial () {
			Console.WriteLine("ad " + adUnitId);
			loaded = false;
		}
		public void DestroyInterstitial () { loaded = false; }
	}
}
