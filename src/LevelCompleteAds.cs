/*
 * Shows an ad as soon as the object starts. It sets up AdMob, then tries a Unity Ads video, then
 * an AdMob interstitial, then Chartboost.
 */
using UnityEngine;
using admob;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class LevelCompleteAds : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Admob.Instance().initAdmob (mainUI.banner,mainUI.inter);
		Admob.Instance().loadInterstitial ();

		if (Advertisement.IsReady ()) { Advertisement.Show("video");
		} else if (Admob.Instance().isInterstitialReady ()) { Admob.Instance().showInterstitial ();
		} else{ Chartboost.showInterstitial(CBLocation.Default); }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
