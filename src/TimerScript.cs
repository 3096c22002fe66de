using UnityEngine;

public class TimerScript : MonoBehaviour {
	// Fuel left, in seconds.
	public static float fuel_time;
}
