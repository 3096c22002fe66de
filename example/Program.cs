// The start: plays the engine's part. It builds the gameplay scene (scene 2) as its scene file
// would, runs frames, and delivers button presses and trigger contacts read from standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the gameplay scene without the engine: Main stores the chosen level, vehicle and sound,
/// loads scene 2, then passes each line of standard input to Run for as long as scene 2 stays
/// loaded and input lasts. Run either advances time or sends one message, then calls Load and
/// reports the state. Load builds the scene only when it is empty, and refills the static panels
/// and ring fields that Run's report reads.
/// </summary>
public static class Program {
	static GameObject[] panels;
	static Text ring;

	public static void Main (string[] args) {
		// Takes level, vehicle and sound from the first three arguments, in that order.
		Open (int.Parse (args [0]), int.Parse (args [1]), int.Parse (args [2]));
		for (string line; Application.loadedLevel == 2 && (line = Console.ReadLine ()) != null; )
			Console.WriteLine (Run (line));
	}

	// What the menus before this scene leave.
	public static void Open (int level, int vehicle, int sound) {
		level_selection.levelselected = level;
		PlayerPrefs.SetInt ("VehicleSelection", vehicle);
		PlayerPrefs.SetInt ("Sound", sound);
		Application.LoadLevel (2);
		Load ();
	}

	public static string Run (string line) {
		var word = line.Split (' ');
		if (word [0] == "wait") {
			// The count is the seconds times ten, rounded: "wait 1.5" gives 15 frames of 0.1,
			// while "wait 0.25" gives 2 because Math.Round rounds halves to even.
			for (int i = 0; i < Math.Round (float.Parse (word [1]) * 10); i++) GameObject.Frame (0.1f);
		} else {
			// For example, "Bike OnTriggerEnter Ground" sends OnTriggerEnter to Bike with Ground's
			// collider; with only two words the argument is null.
			GameObject.Find (word [0]).SendMessage (word [1], word.Length > 2 ? GameObject.Find (word [2]).GetComponent<Collider> () : null);
			GameObject.Frame (0);
		}
		// After a restart or a return to the menu, this rebuilds the scene that was loaded.
		Load ();
		// Level 1 is the menu, so only the word "menu" is returned there.
		return Application.loadedLevel == 1 ? "menu" : $"time {Time.timeScale} | panels {string.Join (",", panels.Where (p => p.activeSelf).Select (p => p.name))} | checkpoints {ring.text}"
			+ $" | bike {GameObject.Find ("Bike").transform.position} | car {GameObject.Find ("Car").transform.position} | fuel {TimerScript.fuel_time:0.0}";
	}

	// Builds the scene a level load dropped, and runs its first frame.
	static void Load () {
		// A scene that still has objects is already built, so Run can call this after every
		// command.
		if (GameObject.scene.Count > 0) return;
		if (Application.loadedLevel == 1) {
			new GameObject ("Menu").AddComponent<mainUI> ();
			GameObject.Frame (0);
			return;
		}
		// The order sets the indices used below: 0 pause, 1 rate, 2 complete, 3 try again, 4 fail.
		panels = new [] { "PausePanel", "RateUs", "LevelComplete", "TryAgain", "LevelFail" }.Select (n => new GameObject (n)).ToArray ();
		foreach (var p in panels) p.SetActive (false);
		new GameObject ("Sky").AddComponent<ChangingSkybox> ().mat2 = new Material ();
		var menu = new GameObject ("GameplayMenu").AddComponent<Gameply_Menu> ();
		menu.Level = Enumerable.Range (1, 10).Select (i => new GameObject ("Level" + i)).ToArray ();
		menu.veh_mat = Enumerable.Range (0, 4).Select (i => new Material ()).ToArray ();
		menu.bg_sound = new GameObject ("Music");
		menu.bg_sound.AddComponent<AudioSource> ();
		menu.vehicle = new GameObject ("Bike") { tag = "Bike" };
		menu.vehicle.AddComponent<Motorcycle_Controller> ();
		foreach (var part in new [] { menu.vechile2 = new GameObject ("BikeBody"), menu.vechile3 = new GameObject ("Rider") })
			part.AddComponent<Renderer> ().materials = new [] { new Material (), new Material () };
		menu.ringtext = ring = new GameObject ("RingText").AddComponent<Text> ();
		var canvas = new GameObject ("Canvas").AddComponent<CanvasControl> ();
		canvas.PausePanel = panels [0];
		canvas.rateus = panels [1];
		canvas.levelComplete = panels [2];
		// Before Checkpoints, so it sees fuel run out in the same frame.
		new GameObject ("Timer").AddComponent<TimerScript> ();
		var checkpoints = new GameObject ("Checkpoints").AddComponent<CheckpointbtnControl> ();
		checkpoints.rateus = panels [1];
		checkpoints.tryagain = panels [3];
		checkpoints.levelfail = panels [4];
		checkpoints.ringtext2 = ring;
		// A car on a road 10 long; its zones, and the bike's.
		var car = new GameObject ("Car").AddComponent<pathFollower> ();
		car.speed = 5;
		car.path = new [] { new GameObject ("RoadEnd").transform, new GameObject ("RoadStart").transform };
		// RoadStart stays at the origin, so the road runs from x 0 to x 10.
		car.path [0].position = new Vector3 (10, 0, 0);
		foreach (var n in new [] { "SpeedBreaker", "stopVehicle", "Taxi_trigger", "Checkpoint", "Finish", "Ground" }) new GameObject (n) { tag = n }.AddComponent<Collider> ();
		GameObject.Find ("Checkpoint").transform.position = new Vector3 (0, 0, 50);
		panels [2].AddComponent<LevelCompleteAds> ();
		GameObject.Frame (0);
	}
}
