/*
 * Drives the object around the path waypoints in a loop, facing each target; triggers slow it to a
 * fixed speed or stop it until it leaves a trigger.
 */
using UnityEngine;

public class pathFollower : MonoBehaviour {

	public Transform[] path;
	public float speed;
	public int currentPoint;
	public float reachDistance = 1.0f;
	
	bool is_speedBreaker;
	bool is_stopVehicle;
	
	void Start ()
	{
		is_speedBreaker = false;
		is_stopVehicle = false;
	}
	// Update is called once per frame
	void Update () 
	{
		if(!is_stopVehicle)
		{
			// Measured before moving, so the reach check uses last frame's position.
			Vector3 direction = path[currentPoint].position-transform.position;
			
			if(!is_speedBreaker)
			{
				transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime*speed);
			}
			else
			{
				// Fixed 3 units per second replaces speed.
				transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime*3.0f);
			}
			
			transform.LookAt(path[currentPoint]);
			
			if(direction.magnitude < reachDistance)
			{
				currentPoint++;
			}
			
			// Loops back, e.g. with 4 points index 4 becomes 0.
			if(currentPoint >= path.Length)
			{
				currentPoint = 0;
			}
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "SpeedBreaker")
		{
			is_speedBreaker = true;
		}
		
		if(other.gameObject.name == "Taxi_trigger")
		{
			print ("inner");
			is_stopVehicle = true;
		}
			
		
		if(other.gameObject.name == "stopVehicle")
		{
			is_stopVehicle = true;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		// Exiting any collider clears both flags.
		is_speedBreaker = false;
		is_stopVehicle = false;
	}
}
