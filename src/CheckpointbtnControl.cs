/*
 * Turns static flags set by other scripts into UI panels, checking them every frame. When a crash
 * sets tryagainbool, one checkpoint is taken from the ChkPoint value in PlayerPrefs and the
 * counter text is updated. It then shows the retry panel, or the fail panel once crash_counter
 * equals the checkpoint count set by Gameply_Menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckpointbtnControl : MonoBehaviour {
	private 	Motorcycle_Controller bikeController;
	public 		GameObject tryagain;
	public 		GameObject levelfail;
	public		GameObject rateus;
	public 		static bool tryagainbool = false;
	public static	bool levelcompletebool = false;
	public static 	bool levelfailbool = false;
	public static 	int crash_counter;
	private int val;
	public Text ringtext2;

	// Use this for initialization
	void Start () {
		// Static fields keep their values across scene loads, so they are cleared when the scene
		// starts.
		tryagainbool = false;
		levelcompletebool = false;
		levelfailbool = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (tryagainbool) {
			val = PlayerPrefs.GetInt("ChkPoint") - 1;
			PlayerPrefs.SetInt("ChkPoint", val);
			ringtext2.text = PlayerPrefs.GetInt("ChkPoint").ToString();
			
			if (crash_counter != Gameply_Menu.levelCheckpoints) {
				tryagain.SetActive (true);
			}
			
			else if (crash_counter == Gameply_Menu.levelCheckpoints) {
				levelfail.SetActive(true);
			}

			// Clearing the flag makes sure the checkpoint is taken only once per crash.
			tryagainbool = false;
		}

		if (levelcompletebool) {
			rateus.SetActive(true);
			levelcompletebool = false;
		}

		if (levelfailbool) {
			Invoke ("levelFailpanel", 2.0f);
		}
	}
	
	public void checkpointbutton()
	{
		GameObject.FindWithTag ("Bike").GetComponent<Motorcycle_Controller>().checkpointbtnpressed ();
		tryagain.SetActive (false);
		Time.timeScale = 1;
		
		// Refills the fuel timer to 20 seconds when the bike respawns at a checkpoint.
		TimerScript.fuel_time = 20.0f;

		if (crash_counter == Gameply_Menu.levelCheckpoints) {
			levelfail.SetActive(true);
			tryagain.SetActive(false);
		}
	}
	
	public void restartbutton()
	{
		GameObject.FindWithTag ("Bike").GetComponent<Motorcycle_Controller>().restartbtnpressed ();
		Time.timeScale = 1;
	}

	public void levelFailpanel()
	{
		levelfail.SetActive (true);
	}
}
