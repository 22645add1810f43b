// Stand-ins for the ad plug-ins (Unity Ads, AdMob, AppLovin): no network; each writes what it shows.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }
	public class ShowOptions { public Action<ShowResult> resultCallback; }
	public static class Advertisement {
		public static bool isReady (string zone) { return zone == "video" || zone == "rewardedVideo"; }
		public static void Show (string zone, ShowOptions options = null) {
			Console.WriteLine ("Unity Ads: " + zone);
			options?.resultCallback (ShowResult.Finished);
		}
	}
}

namespace GoogleMobileAds.Api {
	public class AdRequest { public class Builder { public AdRequest Build () { return new AdRequest (); } } }
	public class InterstitialAd {
		string unit;
		bool loaded;
		public InterstitialAd (string unit) { this.unit = unit; }
		/// <summary>
		/// Loaded at once here; the AdMob plug-in loads over the network, and IsLoaded stays false
		/// meanwhile.
		/// </summary>
		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () { return loaded; }
		public void Show () { Console.WriteLine ("AdMob interstitial: " + unit); }
	}
}

public static class AppLovin {
	public static void ShowInterstitial () { Console.WriteLine ("AppLovin interstitial"); }
}
