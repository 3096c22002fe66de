/*
 * Burns twenty seconds of fuel in scaled frame time, flagging level failure at zero.
 */
using UnityEngine;

public class TimerScript : MonoBehaviour {
	// Fuel left, in seconds.
	public static float fuel_time;

	void Start () {
		fuel_time = 20.0f;
	}

	void Update () {
		fuel_time -= Time.deltaTime;
		if (fuel_time <= 0) {
			fuel_time = 0;
			CheckpointbtnControl.levelfailbool = true;
		}
	}
}
