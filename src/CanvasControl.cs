/*
 * Runs the in-game pause and level-end buttons. Pause shows the panel, freezes time with
 * Time.timeScale 0 and shows an ad. Resume, Restart, Main_Menu and Next set timeScale back to 1
 * before they hide the panel or load a scene, so the next scene does not start frozen. Start also
 * resets timeScale and sets up AdMob with ids kept as statics on mainUI.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class CanvasControl : MonoBehaviour {
	
	public GameObject PausePanel;
	public GameObject rateus ;
	public GameObject levelComplete;
	public GameObject[] btn;
	private int val;
	public bool steering = false;


	// Use this for initialization
	void Start ()
	{


		Time.timeScale = 1;

		Admob.Instance().initAdmob (mainUI.banner,mainUI.inter);

		// Loads the interstitial early so a later Pause can find it ready.
		Admob.Instance().loadInterstitial ();
	}

	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void Pause()
	{
		PausePanel.SetActive (true);

		
		Time.timeScale = 0;

		// Tries a Unity Ads video first, then a loaded AdMob interstitial, then Chartboost at the
		// default location.
		if (Advertisement.IsReady ()) { Advertisement.Show("video");
		} else if (Admob.Instance().isInterstitialReady ()) { Admob.Instance().showInterstitial ();
		} else{ Chartboost.showInterstitial(CBLocation.Default); }
		
	}
	
	public void Restart()
	{
		Time.timeScale = 1;
		PausePanel.SetActive (false);
		
		// Reloads the current scene index, which restarts the level from scratch.
		Application.LoadLevel (Application.loadedLevel);
	}
	
	public void Main_Menu()
	{
		Time.timeScale = 1;
		Application.LoadLevel (1);
	}
	
	public void Resume()
	{
		Time.timeScale = 1;
		PausePanel.SetActive (false);
	}

	public void Next()
	{
		Time.timeScale = 1;
		mainUI.isNotShowAdd = true;
		Application.LoadLevel (1);
	}

	public void rate_us()
	{
		levelComplete.SetActive (true);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.jaltavia.impossible.bikesstunt.motomaster.motoride.racing.simulation3d");
		rateus.SetActive (false);
		levelComplete.SetActive (true);
	}

	public void skip()
	{
		rateus.SetActive (false);
		levelComplete.SetActive (true);
	}

}
