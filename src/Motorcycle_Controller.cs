using UnityEngine;

public class Motorcycle_Controller : MonoBehaviour {
	Vector3 checkpoint;

	void Start () {
		checkpoint = transform.position;
		// The crash count is static and outlives a reload.
		CheckpointbtnControl.crash_counter = 0;
	}

	// The buttons after a finish or crash unfreeze time.
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "Checkpoint") {
			checkpoint = other.transform.position;
		}
		if (other.gameObject.tag == "Finish") {
			CheckpointbtnControl.levelcompletebool = true;
			Time.timeScale = 0;
		}
		if (other.gameObject.tag == "Ground") {
			CheckpointbtnControl.crash_counter++;
			CheckpointbtnControl.tryagainbool = true;
			Time.timeScale = 0;
		}
	}

	public void checkpointbtnpressed () {
		transform.position = checkpoint;
	}

	public void restartbtnpressed () {
		Application.LoadLevel (Application.loadedLevel);
	}
}
