/*
 * Drives the game through Program.Open, which takes three numbers, and Program.Run, which takes
 * one command line and returns a status string. The tests then check that status, objects found in
 * the scene and the console output. Every test starts with Program.Open.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// Tests play the start's scene; the game's state is static, so they run one by one.
public class GameTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so each test's log holds only the output written
	/// since its own constructor.
	/// </summary>
	StringWriter log = new StringWriter ();

	public GameTests () {
		Console.SetOut (log);
	}

	/// <summary>
	/// Each call discards the previous status, so only the last line's result comes back; for
	/// example, Run("Canvas Pause", "Canvas Restart") gives the status after Restart. With no lines
	/// it returns the empty string.
	/// </summary>
	static string Run (params string[] lines) => lines.Aggregate ("", (status, line) => Program.Run (line));

	/// <summary>
	/// Keeps the stubs' "ad shown" and "level loaded" prints, in the order they were written.
	/// </summary>
	string[] Shown () => log.ToString ().Split ('\n').Where (l => l.StartsWith ("ad") || l.StartsWith ("level")).ToArray ();

	/// <summary>
	/// Throws if no active object has that name, because Find then gives null.
	/// </summary>
	static T Find<T> (string name) where T : Component => GameObject.Find (name).GetComponent<T> ();

	[Fact]
	public void SetUpShowsTheChosenLevelSkinSoundAndCheckpoints () {
		// The asserts below tie 6 to the Level6 object, 2 to skin slot veh_mat[2] and 0 to a music
		// volume of 0.
		Program.Open (6, 2, 0);
		Assert.NotNull (GameObject.Find ("Level6"));
		Assert.Null (GameObject.Find ("Level5"));
		var skin = Find<Gameply_Menu> ("GameplayMenu").veh_mat [2];
		var body = Find<Renderer> ("BikeBody").materials;
		var rider = Find<Renderer> ("Rider").materials;
		Assert.Same (skin, body [0]);
		Assert.Same (skin, rider [0]);
		// Only slot 0 shares the skin; slot 1 must be a different material on the body and on the
		// rider.
		Assert.NotSame (body [1], rider [1]);
		Assert.Equal (0, Find<AudioSource> ("Music").volume);
		Assert.Equal ("3", Find<Text> ("RingText").text);
		Program.Open (2, 1, 1);
		Assert.Equal (1, Find<AudioSource> ("Music").volume);
		Assert.Equal ("2", Find<Text> ("RingText").text);
	}

	[Fact]
	public void SkyIsSetToMat2 () {
		Program.Open (6, 1, 1);
		Assert.Same (Find<ChangingSkybox> ("Sky").mat2, RenderSettings.skybox);
	}

	[Fact]
	public void PauseShowsOneAdInTurnAndResumesRestartsOrLeaves () {
		Program.Open (6, 1, 1);
		Assert.StartsWith ("time 0 | panels PausePanel |", Run ("Canvas Pause"));
		Assert.StartsWith ("time 1 | panels  |", Run ("Canvas Resume"));
		Assert.StartsWith ("time 1 | panels  |", Run ("Canvas Pause", "Canvas Restart"));
		Advertisement.ready = true;
		Run ("Canvas Pause");
		// Expected order: the first load, then AdMob on the first pause, Chartboost on the second,
		// the restart's reload, and Unity Ads on the third.
		Assert.Equal (new [] { "level loaded: 2", "ad shown: AdMob interstitial", "ad shown: Chartboost Default", "level loaded: 2", "ad shown: Unity Ads video" }, Shown ());
		Assert.Equal ("menu", Run ("Canvas Main_Menu"));
	}

	[Fact]
	public void TrafficLoopsAndSlowsOrStopsInZones () {
		Program.Open (6, 1, 1);
		Assert.Contains ("car (5.0, 0.0, 0.0)", Run ("wait 1"));
		// The traced positions give 5 units in the first second, then 3 inside SpeedBreaker and 0
		// inside Taxi_trigger.
		Assert.Contains ("car (8.0, 0.0, 0.0)", Run ("Car OnTriggerEnter SpeedBreaker", "wait 1"));
		Assert.Contains ("car (8.0, 0.0, 0.0)", Run ("Car OnTriggerExit SpeedBreaker", "Car OnTriggerEnter Taxi_trigger", "wait 1"));
		// Past both waypoints and on: the route loops.
		Assert.Contains ("car (6.0, 0.0, 0.0)", Run ("Car OnTriggerExit Taxi_trigger", "wait 3.4"));
		Assert.Equal (new Vector3 (1, 0, 0), GameObject.Find ("Car").transform.forward);
	}

	[Fact]
	public void CrashRetriesFromTheCheckpointUntilTheLimit () {
		Program.Open (2, 1, 1);
		Assert.StartsWith ("time 0 | panels TryAgain | checkpoints 1 |", Run ("wait 1", "Bike OnTriggerEnter Checkpoint", "Bike OnTriggerEnter Ground"));
		// The bike returns to the checkpoint it passed, at z 50, and time runs again.
		Assert.Equal ("time 1 | panels  | checkpoints 1 | bike (0.0, 0.0, 50.0) | car (5.0, 0.0, 0.0) | fuel 20.0", Run ("Checkpoints checkpointbutton"));
		// The second crash uses up the last checkpoint (1 becomes 0) and shows LevelFail instead
		// of TryAgain.
		Assert.StartsWith ("time 0 | panels LevelFail | checkpoints 0 |", Run ("Bike OnTriggerEnter Ground"));
		// Restart reloads the level, so bike, car and fuel are back at their start values and the
		// count is 2 again.
		Assert.Equal ("time 1 | panels  | checkpoints 2 | bike (0.0, 0.0, 0.0) | car (0.0, 0.0, 0.0) | fuel 20.0", Run ("Checkpoints restartbutton"));
		Assert.StartsWith ("time 0 | panels LevelFail |", Run ("Bike OnTriggerEnter Ground", "Checkpoints checkpointbutton", "Bike OnTriggerEnter Ground"));
	}

	[Fact]
	public void FuelRunsOutInEngineTimeAndFailsTheLevelTwoSecondsLater () {
		Program.Open (2, 1, 1);
		// While paused, timeScale is 0, so scaled deltaTime is 0 and fuel stays at 20.
		Assert.EndsWith ("fuel 20.0", Run ("Canvas Pause", "wait 5"));
		Assert.EndsWith ("fuel 0.0", Run ("Canvas Resume", "wait 20"));
		Assert.StartsWith ("time 1 | panels  |", Run ("wait 1"));
		// The empty tank does not fail the level at once: one second later no panel is up, but
		// after the next second LevelFail is.
		Assert.StartsWith ("time 1 | panels LevelFail |", Run ("wait 1"));
	}

	[Fact]
	public void FinishAsksForARatingThenCompletesAndTheMenuSkipsItsAdOnce () {
		Program.Open (2, 1, 1);
		Assert.StartsWith ("time 0 | panels RateUs |", Run ("Bike OnTriggerEnter Finish"));
		Assert.StartsWith ("time 0 | panels LevelComplete |", Run ("Canvas skip", "wait 1"));
		Run ("Canvas Next");
		Program.Open (2, 1, 1);
		Run ("Bike OnTriggerEnter Finish", "Canvas rate_us", "Canvas Main_Menu");
		Assert.Single (log.ToString ().Split ('\n'), l => l.StartsWith ("URL opened: https://play.google.com/"));
		// The menu reached through Next shows no ad (level 1 with nothing after it), while the
		// menu reached through Main_Menu shows an AdMob interstitial.
		Assert.Equal (new [] { "level loaded: 2", "ad shown: AdMob interstitial", "level loaded: 1", "level loaded: 2", "ad shown: AdMob interstitial", "level loaded: 1", "ad shown: AdMob interstitial" }, Shown ());
	}
}
