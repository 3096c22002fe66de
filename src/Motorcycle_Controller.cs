using UnityEngine;

public class Motorcycle_Controller : MonoBehaviour {
	Vector3 checkpoint;

	void Start () {
		checkpoint = transform.position;
	}

	public void checkpointbtnpressed () {
		transform.position = checkpoint;
	}

	public void restartbtnpressed () {
		Application.LoadLevel (Application.loadedLevel);
	}
}
