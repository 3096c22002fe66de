using UnityEngine;

public class level_selection : MonoBehaviour {
	// The level picked in the level menu, 1-based.
	public static int levelselected = 1;
}
