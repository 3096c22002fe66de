using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// Every test plays the scene the start builds; the game's state is static, so they run one by one.
public class GameTests {
	StringWriter log = new StringWriter ();

	public GameTests () {
		Console.SetOut (log);
	}

	static T Find<T> (string name) where T : Component => GameObject.Find (name).GetComponent<T> ();

	[Fact]
	public void SetUpShowsTheChosenLevelSkinSoundAndCheckpoints () {
		Program.Open (6, 2, 0);
		Assert.NotNull (GameObject.Find ("Level6"));
		Assert.Null (GameObject.Find ("Level5"));
		var skin = Find<Gameply_Menu> ("GameplayMenu").veh_mat [2];
		var body = Find<Renderer> ("BikeBody").materials;
		var rider = Find<Renderer> ("Rider").materials;
		Assert.Same (skin, body [0]);
		Assert.Same (skin, rider [0]);
		Assert.NotSame (body [1], rider [1]);
		Assert.Equal (0, Find<AudioSource> ("Music").volume);
		Assert.Equal ("3", Find<Text> ("RingText").text);
		Assert.Same (Find<ChangingSkybox> ("Sky").mat2, RenderSettings.skybox);
		Program.Open (2, 1, 1);
		Assert.Equal (1, Find<AudioSource> ("Music").volume);
		Assert.Equal ("2", Find<Text> ("RingText").text);
	}

	[Fact]
	public void PauseShowsOneAdInTurnAndResumesRestartsOrLeaves () {
		Program.Open (6, 1, 1);
		Assert.StartsWith ("time 0 | panels PausePanel |", Program.Run ("Canvas Pause"));
		Assert.StartsWith ("time 1 | panels  |", Program.Run ("Canvas Resume"));
		Program.Run ("Canvas Pause");
		Assert.StartsWith ("time 1 | panels  |", Program.Run ("Canvas Restart"));
		Advertisement.ready = true;
		Program.Run ("Canvas Pause");
		var shown = log.ToString ().Split ('\n').Where (l => l.StartsWith ("ad shown") || l.StartsWith ("level"));
		Assert.Equal (new [] { "level loaded: 2", "ad shown: AdMob interstitial", "ad shown: Chartboost Default", "level loaded: 2", "ad shown: Unity Ads video" }, shown);
		Assert.Equal ("menu", Program.Run ("Canvas Main_Menu"));
	}

	[Fact]
	public void TrafficLoopsAndSlowsOrStopsInZones () {
		Program.Open (6, 1, 1);
		Assert.Contains ("car (5.0, 0.0, 0.0)", Program.Run ("wait 1"));
		Assert.Equal (new Vector3 (1, 0, 0), GameObject.Find ("Car").transform.forward);
		Program.Run ("Car OnTriggerEnter SpeedBreaker");
		Assert.Contains ("car (8.0, 0.0, 0.0)", Program.Run ("wait 1"));
		Program.Run ("Car OnTriggerExit SpeedBreaker");
		Program.Run ("Car OnTriggerEnter Taxi_trigger");
		Assert.Contains ("car (8.0, 0.0, 0.0)", Program.Run ("wait 1"));
		Program.Run ("Car OnTriggerExit Taxi_trigger");
		// To the far waypoint, back to the first and on again: the route loops.
		Assert.Contains ("car (6.0, 0.0, 0.0)", Program.Run ("wait 3.4"));
		Assert.Equal (new Vector3 (1, 0, 0), GameObject.Find ("Car").transform.forward);
	}
}
