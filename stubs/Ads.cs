// Stand-ins for the AdMob, Unity Ads and Chartboost ad networks: each ad is printed, not shown.
using System;

namespace admob {
	public class Admob {
		static Admob instance = new Admob ();
		bool ready;
		public static Admob Instance () => instance;
		public void initAdmob (string banner, string inter) { }
		public void loadInterstitial () => ready = true;
		public bool isInterstitialReady () => ready;
		public void showInterstitial () {
			Console.WriteLine ("ad shown: AdMob interstitial");
			ready = false;
		}
	}
}

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		// Only a test makes a video ready.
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
