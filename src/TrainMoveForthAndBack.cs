/*
 * Moves the object along its waypoint list each physics step, keeping it at its own height,
 * snapping onto a waypoint once within 1 unit and then aiming for the next; after the last one it
 * wraps back to index 0.
 */
using UnityEngine;

public class TrainMoveForthAndBack : MonoBehaviour {
	
	
	public Transform[] waypoint;
	bool loop = true;
	public float speed;
	public int currentWaypoint;
	public Transform _myTransform;
	public float playerDistance;

	void Start () {
		_myTransform = transform;
	}
	
	void FixedUpdate ()
	{
		AutoWaypoint();
	}
	
	void AutoWaypoint()
	{
		if(currentWaypoint < waypoint.Length)
		{
			Vector3 targetPosition = waypoint[currentWaypoint].position;
			targetPosition.y = transform.position.y; 
			Vector3 moveDirection = targetPosition - transform.position;
			if(moveDirection.magnitude < 1f)
			{
				transform.position = targetPosition;
				currentWaypoint++;
			}
			else
			{
				// The train faces its waypoint and moves only while playerDistance is below 15.
				if(IsPlayerInRegion(15f))
				{
					transform.LookAt(targetPosition);
				
					// After LookAt, local forward points at the target, so speed 10 with a 0.02
					// step moves 0.2 units.
					transform.Translate(Vector3.forward * speed*Time.smoothDeltaTime);
				}
			}
		}
		else
		{
			if(loop)
				currentWaypoint = 0;
		}
	}

	bool IsPlayerInRegion(float rArea)
	{
		if (playerDistance < rArea)
			return true;
		else
			return false;
	}
}
