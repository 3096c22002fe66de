using UnityEngine;

public class mainUI : MonoBehaviour {
	// AdMob ad unit ids: placeholders until the app has its own.
	public static string banner = "admob-banner-id";
	public static string inter = "admob-interstitial-id";
	public static bool isNotShowAdd;
}
