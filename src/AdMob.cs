/*
 * Keeps one interstitial ad ready: Awake sets the static Instance, Start requests the first ad,
 * and each show destroys the shown ad and requests another, so the next ShowInterstitialBanner
 * call finds a loaded one.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class AdMob : MonoBehaviour {
	public static AdMob Instance;
	/* Vars */
	public string interstitialUnitId;
	private IGoogleMobileAdsInterstitialClient interstitial;

	/* System functions */
	void Awake () {
		Instance = this;
	}

	void Start () {
		RequestInterstitial();
	}

	/* Interstitial */
	public void ShowInterstitialBanner () {
		// When no ad is loaded, the call does nothing.
		if(interstitial.IsLoaded()) {
			interstitial.ShowInterstitial();
			interstitial.DestroyInterstitial();
			RequestInterstitial();
		}
	}
	private void RequestInterstitial () {
		interstitial = new AdNetworkInterstitialClient();
		interstitial.CreateInterstitialAd(interstitialUnitId);
		interstitial.LoadAd(new AdRequest());
	}
}
