// Stand-ins for the three ad networks (AdMob, Unity Ads, Chartboost), which can't run here:
// nothing is shown; each ad that would be is printed.
using System;

namespace admob {
	public class Admob {
		static Admob instance = new Admob ();
		bool interstitialReady;
		public static Admob Instance () => instance;
		public void initAdmob (string banner, string inter) { }
		public void loadInterstitial () => interstitialReady = true;
		public bool isInterstitialReady () => interstitialReady;
		public void showInterstitial () {
			Console.WriteLine ("ad shown: AdMob interstitial");
			interstitialReady = false;
		}
	}
}

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		// No video is ever ready unless a caller (a test) says so.
		public static bool ready;
		public static bool IsReady () => ready;
		public static void Show (string placement) {
			Console.WriteLine ("ad shown: Unity Ads " + placement);
			ready = false;
		}
	}
}

namespace ChartboostSDK {
	public enum CBLocation { Default }
	public static class Chartboost {
		public static void showInterstitial (CBLocation location) => Console.WriteLine ("ad shown: Chartboost " + location);
	}
}
