/*
 * Steers a wheeled AI vehicle around a loop of waypoints. Start lowers the rigidbody's center of
 * mass and sets forward and sideways friction curves on all four wheel colliders. Each Update
 * rebuilds the waypoint list from the descendants of waypointContainer, works out a steering value
 * toward the current waypoint and applies it to both front wheels. Within 20 units of a waypoint
 * the vehicle heads for the next one, wrapping to the first after the last.
 */
using UnityEngine;

[System.Serializable]
public class jalan1 : MonoBehaviour
{
	public GameObject waypointContainer;	//this public variable contains the root object that the waypoints are childed to
	public float inputSteer ;				//stores our steering value to determine if we need to steer left or right
	public float inputSteer2 = 350.0f;
	
	private Transform[] waypoints;			//this is our waypoints list
	private int currentWaypoint = 0;		//this will keep track of what waypoint the agent is currently headed towards
	
	public WheelCollider frontLeftWheel;								//front left wheel for later use
	public WheelCollider frontRightWheel;								//front right wheel for later use
	public WheelCollider rearLeftWheel;								//rear left wheel for later use
	public WheelCollider rearRightWheel;
	public void  Start (){
		// Vector3 is a struct, so the center of mass is copied, its local y set to -1, and written
		// back to the rigidbody.
		Vector3 centerOfMass = gameObject.rigidbody.centerOfMass;
		centerOfMass.y = -1;
		gameObject.rigidbody.centerOfMass = centerOfMass;
		
		//SET BACK WHEEL FRICITION
		var friction = rearRightWheel.forwardFriction;
		// WheelFrictionCurve is also a struct, so each field change is made on a copy and assigned
		// back to the wheel; each pair of lines sets one field on the right wheel, then the left.
		friction.extremumSlip = 1;
		rearRightWheel.forwardFriction = friction;
		friction = rearLeftWheel.forwardFriction;
		friction.extremumSlip = 1;
		rearLeftWheel.forwardFriction = friction;
		friction = rearRightWheel.forwardFriction;
		friction.extremumValue = 0.02f;
		rearRightWheel.forwardFriction = friction;
		friction = rearLeftWheel.forwardFriction;
		friction.extremumValue = 0.02f;
		rearLeftWheel.forwardFriction = friction;
		friction = rearRightWheel.forwardFriction;
		friction.asymptoteSlip = 2;
		rearRightWheel.forwardFriction = friction;
		friction = rearLeftWheel.forwardFriction;
		friction.asymptoteSlip = 2;
		rearLeftWheel.forwardFriction = friction;
		friction = rearRightWheel.forwardFriction;
		friction.asymptoteValue = 0.01f;
		rearRightWheel.forwardFriction = friction;
		friction = rearLeftWheel.forwardFriction;
		friction.asymptoteValue = 0.01f;
		rearLeftWheel.forwardFriction = friction;
		friction = rearRightWheel.forwardFriction;
		// Forward stiffness is 50000, the same as the front block below, while both sideways
		// blocks use 10000.
		friction.stiffness = 50000;
		rearRightWheel.forwardFriction = friction;
		friction = rearLeftWheel.forwardFriction;
		friction.stiffness = 50000;
		rearLeftWheel.forwardFriction = friction;
		
		//SET FRONT WHEEL FRICITION
		friction = frontRightWheel.forwardFriction;
		// Front forward curves get the same extremum slip 1, extremum value 0.02, asymptote slip 2
		// and asymptote value 0.01 as the rear ones.
		friction.extremumSlip = 1;
		frontRightWheel.forwardFriction = friction;
		friction = frontLeftWheel.forwardFriction;
		friction.extremumSlip = 1;
		frontLeftWheel.forwardFriction = friction;
		friction = frontRightWheel.forwardFriction;
		friction.extremumValue = 0.02f;
		frontRightWheel.forwardFriction = friction;
		friction = frontLeftWheel.forwardFriction;
		friction.extremumValue = 0.02f;
		frontLeftWheel.forwardFriction = friction;
		friction = frontRightWheel.forwardFriction;
		friction.asymptoteSlip = 2;
		frontRightWheel.forwardFriction = friction;
		friction = frontLeftWheel.forwardFriction;
		friction.asymptoteSlip = 2;
		frontLeftWheel.forwardFriction = friction;
		friction = frontRightWheel.forwardFriction;
		friction.asymptoteValue = 0.01f;
		frontRightWheel.forwardFriction = friction;
		friction = frontLeftWheel.forwardFriction;
		friction.asymptoteValue = 0.01f;
		frontLeftWheel.forwardFriction = friction;
		friction = frontRightWheel.forwardFriction;
		friction.stiffness = 50000;
		frontRightWheel.forwardFriction = friction;
		friction = frontLeftWheel.forwardFriction;
		friction.stiffness = 50000;
		frontLeftWheel.forwardFriction = friction;
		
		//SET BACK WHEEL SIDEWAYS FRICITION
		friction = rearRightWheel.sidewaysFriction;
		// Sideways curves reuse these slip and value points; only their stiffness differs.
		friction.extremumSlip = 1;
		rearRightWheel.sidewaysFriction = friction;
		friction = rearLeftWheel.sidewaysFriction;
		friction.extremumSlip = 1;
		rearLeftWheel.sidewaysFriction = friction;
		friction = rearRightWheel.sidewaysFriction;
		friction.extremumValue = 0.02f;
		rearRightWheel.sidewaysFriction = friction;
		friction = rearLeftWheel.sidewaysFriction;
		friction.extremumValue = 0.02f;
		rearLeftWheel.sidewaysFriction = friction;
		friction = rearRightWheel.sidewaysFriction;
		friction.asymptoteSlip = 2;
		rearRightWheel.sidewaysFriction = friction;
		friction = rearLeftWheel.sidewaysFriction;
		friction.asymptoteSlip = 2;
		rearLeftWheel.sidewaysFriction = friction;
		friction = rearRightWheel.sidewaysFriction;
		friction.asymptoteValue = 0.01f;
		rearRightWheel.sidewaysFriction = friction;
		friction = rearLeftWheel.sidewaysFriction;
		friction.asymptoteValue = 0.01f;
		rearLeftWheel.sidewaysFriction = friction;
		friction = rearRightWheel.sidewaysFriction;
		friction.stiffness = 10000;
		rearRightWheel.sidewaysFriction = friction;
		friction = rearLeftWheel.sidewaysFriction;
		friction.stiffness = 10000;
		rearLeftWheel.sidewaysFriction = friction;
		
		//SET FRONT WHEEL SIDEWAYS FRICITION
		friction = frontRightWheel.sidewaysFriction;
		friction.extremumSlip = 1;
		frontRightWheel.sidewaysFriction = friction;
		friction = frontLeftWheel.sidewaysFriction;
		friction.extremumSlip = 1;
		frontLeftWheel.sidewaysFriction = friction;
		friction = frontRightWheel.sidewaysFriction;
		friction.extremumValue = 0.02f;
		frontRightWheel.sidewaysFriction = friction;
		friction = frontLeftWheel.sidewaysFriction;
		friction.extremumValue = 0.02f;
		frontLeftWheel.sidewaysFriction = friction;
		friction = frontRightWheel.sidewaysFriction;
		friction.asymptoteSlip = 2;
		frontRightWheel.sidewaysFriction = friction;
		friction = frontLeftWheel.sidewaysFriction;
		friction.asymptoteSlip = 2;
		frontLeftWheel.sidewaysFriction = friction;
		friction = frontRightWheel.sidewaysFriction;
		friction.asymptoteValue = 0.01f;
		frontRightWheel.sidewaysFriction = friction;
		friction = frontLeftWheel.sidewaysFriction;
		friction.asymptoteValue = 0.01f;
		frontLeftWheel.sidewaysFriction = friction;
		friction = frontRightWheel.sidewaysFriction;
		friction.stiffness = 10000;
		frontRightWheel.sidewaysFriction = friction;
		friction = frontLeftWheel.sidewaysFriction;
		friction.stiffness = 10000;
		frontLeftWheel.sidewaysFriction = friction;
	}
	public void  Update (){
		
		// The list is rebuilt every frame from the container's current descendants, and it must be
		// filled before NavigateTowardsWaypoint indexes it.
		GetWaypoints ();					//loads up our waypoints list
		NavigateTowardsWaypoint ();			//determines what steering should be, and moves to the next waypoint when needed
		
		// inputSteer lies between -1 and 1, and inputSteer2 scales it: a waypoint straight ahead
		// gives 0, and one directly to the side gives 350.
		frontLeftWheel.steerAngle = inputSteer * inputSteer2; 
		frontRightWheel.steerAngle = inputSteer * inputSteer2;
	}
	
	public void  NavigateTowardsWaypoint (){
		// The target is moved to the agent's own height before conversion to local space, so the
		// offset is mostly horizontal; local x is the sideways part, positive to the right.
		Vector3 relative = transform.InverseTransformPoint(new Vector3(waypoints[currentWaypoint].position.x, transform.position.y, waypoints[currentWaypoint].position.z));
		// Dividing by the distance gives the sine of the angle to the waypoint: 10 right and 10
		// ahead gives 10 / 14.14, about 0.71.
		inputSteer = relative.x / relative.magnitude;
		
		if (relative.magnitude < 20)		//if at waypoint
		{
			currentWaypoint++;
			// After the last waypoint the index wraps to 0, so the route loops; at least one
			// waypoint is needed for the indexing above.
			if(currentWaypoint >= waypoints.Length)		//loop back around
			{
				currentWaypoint = 0;
			}
		}
	}
	
	public void  GetWaypoints (){
		// GetComponentsInChildren includes the container's own transform, so the array has one
		// more slot than there are waypoints.
		Transform[] children = waypointContainer.GetComponentsInChildren<Transform>();	//grab the container and its waypoints
		waypoints = waypointContainer.GetComponentsInChildren<Transform>();					//adjust waypoint list to right size
		
		int index = 0;
		foreach(Transform child in children)
		{
			// Descendants are copied forward skipping the container; nested children count as
			// waypoints too, not only direct ones.
			if(child != waypointContainer.transform) 
			{
				waypoints[index] = child;
				index++;
			}
		}
	}
}
