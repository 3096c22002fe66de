using UnityEngine;
using admob;

public class mainUI : MonoBehaviour {
	// Placeholder AdMob ad unit ids.
	public static string banner = "admob-banner-id";
	public static string inter = "admob-interstitial-id";
	public static bool isNotShowAdd;

	void Start () {
		// Next sets isNotShowAdd, so the one visit right after a level skips the ad.
		if (!isNotShowAdd) {
			Admob.Instance ().initAdmob (banner, inter);
			Admob.Instance ().loadInterstitial ();
			Admob.Instance ().showInterstitial ();
		}
		isNotShowAdd = false;
	}
}
