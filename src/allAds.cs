/*
 * Wraps three ad networks in static calls. The AdMob interstitial lives in one shared field:
 * LoadAdsInterstitial must run before adMobInt, and each show is followed by a fresh load. Unity
 * Ads shows the video zone only when it is ready, and AppLovin is called with no check.
 */
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

public static class allAds {
	public const string MORE_APPS_URL = "https://play.google.com/store/apps/developer?id=Veldalix";
	public static InterstitialAd interstitial;

	public static void LoadAdsInterstitial () {
		interstitial = new InterstitialAd ("ca-app-pub-3940256099942544/1033173712");
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}
	public static void adMobInt () {
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			LoadAdsInterstitial ();
		}
	}
	public static void unityAds () {
		if (Advertisement.isReady ("video")) {
			Advertisement.Show ("video");
		}
	}
	public static void appLovinAd () {
		AppLovin.ShowInterstitial ();
	}
}
