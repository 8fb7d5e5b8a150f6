using UnityEngine;

/// <summary>
/// Steers a computer-driven vehicle along the children of waypointContainer in hierarchy order. It
/// loops back to the first waypoint after the last one.
/// </summary>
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
	/// <summary>
	/// Only y of the centre of mass is changed, to -1 in local space. x and z keep the values the
	/// rigidbody computed. A lower centre of mass makes the body harder to roll over.
	/// </summary>
	public void  Start (){
		Vector3 centerOfMass = gameObject.rigidbody.centerOfMass;
		centerOfMass.y = -1;
		gameObject.rigidbody.centerOfMass = centerOfMass;
		
		//SET BACK WHEEL FRICITION
		var forwardFrictionRR2 = rearRightWheel.forwardFriction;
		// WheelFrictionCurve is a struct. Each field is edited on a copy and the whole curve is
		// assigned back; setting the field on the property alone would not reach the wheel.
		forwardFrictionRR2.extremumSlip = 1;
		rearRightWheel.forwardFriction = forwardFrictionRR2;
		var forwardFrictionRL2 = rearLeftWheel.forwardFriction;
		forwardFrictionRL2.extremumSlip = 1;
		rearLeftWheel.forwardFriction = forwardFrictionRL2;
		var forwardFrictionRR2ss = rearRightWheel.forwardFriction;
		forwardFrictionRR2ss.extremumValue = 0.02f;
		rearRightWheel.forwardFriction = forwardFrictionRR2ss;
		var forwardFrictionRl2k = rearLeftWheel.forwardFriction;
		forwardFrictionRl2k.extremumValue = 0.02f;
		rearLeftWheel.forwardFriction = forwardFrictionRl2k;
		var forwardFrictionRR2sd = rearRightWheel.forwardFriction;
		forwardFrictionRR2sd.asymptoteSlip = 2;
		rearRightWheel.forwardFriction = forwardFrictionRR2sd;
		var forwardFrictionRl2p = rearLeftWheel.forwardFriction;
		forwardFrictionRl2p.asymptoteSlip = 2;
		rearLeftWheel.forwardFriction = forwardFrictionRl2p;
		var forwardFrictionRR2v = rearRightWheel.forwardFriction;
		forwardFrictionRR2v.asymptoteValue = 0.01f;
		rearRightWheel.forwardFriction = forwardFrictionRR2v;
		var forwardFrictionRl2m = rearLeftWheel.forwardFriction;
		forwardFrictionRl2m.asymptoteValue = 0.01f;
		rearLeftWheel.forwardFriction = forwardFrictionRl2m;
		var forwardFrictionRR2x = rearRightWheel.forwardFriction;
		forwardFrictionRR2x.stiffness = 50000;
		rearRightWheel.forwardFriction = forwardFrictionRR2x;
		var forwardFrictionRl2l = rearLeftWheel.forwardFriction;
		forwardFrictionRl2l.stiffness = 50000;
		rearLeftWheel.forwardFriction = forwardFrictionRl2l;
		
		//SET FRONT WHEEL FRICITION
		var forwardFrictionFR = frontRightWheel.forwardFriction;
		forwardFrictionFR.extremumSlip = 1;
		frontRightWheel.forwardFriction = forwardFrictionFR;
		var forwardFrictionRl = frontLeftWheel.forwardFriction;
		forwardFrictionRl.extremumSlip = 1;
		frontLeftWheel.forwardFriction = forwardFrictionRl;
		var forwardFrictionFRw = frontRightWheel.forwardFriction;
		forwardFrictionFRw.extremumValue = 0.02f;
		frontRightWheel.forwardFriction = forwardFrictionFRw;
		var forwardFrictionFr = frontLeftWheel.forwardFriction;
		forwardFrictionFr.extremumValue = 0.02f;
		frontLeftWheel.forwardFriction = forwardFrictionFr;
		var forwardFrictionFR2 = frontRightWheel.forwardFriction;
		forwardFrictionFR2.asymptoteSlip = 2;
		frontRightWheel.forwardFriction = forwardFrictionFR2;
		var forwardFrictionFl = frontLeftWheel.forwardFriction;
		forwardFrictionFl.asymptoteSlip = 2;
		frontLeftWheel.forwardFriction = forwardFrictionFl;
		var forwardFrictionFRv = frontRightWheel.forwardFriction;
		forwardFrictionFRv.asymptoteValue = 0.01f;
		frontRightWheel.forwardFriction = forwardFrictionFRv;
		var forwardFrictionFl2 = frontLeftWheel.forwardFriction;
		forwardFrictionFl2.asymptoteValue = 0.01f;
		frontLeftWheel.forwardFriction = forwardFrictionFl2;
		var forwardFrictionFRx = frontRightWheel.forwardFriction;
		forwardFrictionFRx.stiffness = 50000;
		frontRightWheel.forwardFriction = forwardFrictionFRx;
		var forwardFrictionFlx = frontLeftWheel.forwardFriction;
		forwardFrictionFlx.stiffness = 50000;
		frontLeftWheel.forwardFriction = forwardFrictionFlx;
		
		//SET BACK WHEEL SIDEWAYS FRICITION
		var forwardFrictionFR4 = rearRightWheel.sidewaysFriction;
		forwardFrictionFR4.extremumSlip = 1;
		rearRightWheel.sidewaysFriction = forwardFrictionFR4;
		var forwardFrictionRl4 = rearLeftWheel.sidewaysFriction;
		forwardFrictionRl4.extremumSlip = 1;
		rearLeftWheel.sidewaysFriction = forwardFrictionRl4;
		var forwardFrictionFr4 = rearRightWheel.sidewaysFriction;
		forwardFrictionFr4.extremumValue = 0.02f;
		rearRightWheel.sidewaysFriction = forwardFrictionFr4;
		var forwardFrictionFl4 = rearLeftWheel.sidewaysFriction;
		forwardFrictionFl4.extremumValue = 0.02f;
		rearLeftWheel.sidewaysFriction = forwardFrictionFl4;
		var forwardFrictionFr43 = rearRightWheel.sidewaysFriction;
		forwardFrictionFr43.asymptoteSlip = 2;
		rearRightWheel.sidewaysFriction = forwardFrictionFr43;
		var forwardFrictionFl44 = rearLeftWheel.sidewaysFriction;
		forwardFrictionFl44.asymptoteSlip = 2;
		rearLeftWheel.sidewaysFriction = forwardFrictionFl44;
		var forwardFrictionFr2 = rearRightWheel.sidewaysFriction;
		forwardFrictionFr2.asymptoteValue = 0.01f;
		rearRightWheel.sidewaysFriction = forwardFrictionFr2;
		var forwardFrictionFl45 = rearLeftWheel.sidewaysFriction;
		forwardFrictionFl45.asymptoteValue = 0.01f;
		rearLeftWheel.sidewaysFriction = forwardFrictionFl45;
		var forwardFrictionFr42 = rearRightWheel.sidewaysFriction;
		// Sideways stiffness is one fifth of the forward stiffness set above (10000 against
		// 50000). Grip across the wheel is therefore softer than grip along it.
		forwardFrictionFr42.stiffness = 10000;
		rearRightWheel.sidewaysFriction = forwardFrictionFr42;
		var forwardFrictionFl46 = rearLeftWheel.sidewaysFriction;
		forwardFrictionFl46.stiffness = 10000;
		rearLeftWheel.sidewaysFriction = forwardFrictionFl46;
		
		//SET FRONT WHEEL SIDEWAYS FRICITION
		var forwardFrictionFR4e = frontRightWheel.sidewaysFriction;
		forwardFrictionFR4e.extremumSlip = 1;
		frontRightWheel.sidewaysFriction = forwardFrictionFR4e;
		var forwardFrictionFl4r = frontLeftWheel.sidewaysFriction;
		forwardFrictionFl4r.extremumSlip = 1;
		frontLeftWheel.sidewaysFriction = forwardFrictionFl4r;
		var forwardFrictionFri4r = frontRightWheel.sidewaysFriction;
		forwardFrictionFri4r.extremumValue = 0.02f;
		frontRightWheel.sidewaysFriction = forwardFrictionFri4r;
		var forwardFrictionFlr4r = frontLeftWheel.sidewaysFriction;
		forwardFrictionFlr4r.extremumValue = 0.02f;
		frontLeftWheel.sidewaysFriction = forwardFrictionFlr4r;
		var forwardFrictionFrt4r = frontRightWheel.sidewaysFriction;
		forwardFrictionFrt4r.asymptoteSlip = 2;
		frontRightWheel.sidewaysFriction = forwardFrictionFrt4r;
		var forwardFrictionFlre4 = frontLeftWheel.sidewaysFriction;
		forwardFrictionFlre4.asymptoteSlip = 2;
		frontLeftWheel.sidewaysFriction = forwardFrictionFlre4;
		var forwardFrictionFr22 = frontRightWheel.sidewaysFriction;
		forwardFrictionFr22.asymptoteValue = 0.01f;
		frontRightWheel.sidewaysFriction = forwardFrictionFr22;
		var forwardFrictionFl94 = frontLeftWheel.sidewaysFriction;
		forwardFrictionFl94.asymptoteValue = 0.01f;
		frontLeftWheel.sidewaysFriction = forwardFrictionFl94;
		var forwardFrictionFy42 = frontRightWheel.sidewaysFriction;
		forwardFrictionFy42.stiffness = 10000;
		frontRightWheel.sidewaysFriction = forwardFrictionFy42;
		var forwardFrictionFol36 = frontLeftWheel.sidewaysFriction;
		forwardFrictionFol36.stiffness = 10000;
		frontLeftWheel.sidewaysFriction = forwardFrictionFol36;
	}
	/// <summary>
	/// The waypoint list is rebuilt every frame before navigating, so waypoints always exists when
	/// NavigateTowardsWaypoint indexes it.
	/// </summary>
	public void  Update (){
		
		GetWaypoints ();					//loads up our waypoints list
		NavigateTowardsWaypoint ();			//determines what steering should be, and moves to the next waypoint when needed
		
		// inputSteer lies in -1..1 and is scaled by inputSteer2. For example, 0.1 * 350 gives a 35
		// degree steer angle.
		frontLeftWheel.steerAngle = inputSteer * inputSteer2; 
		frontRightWheel.steerAngle = inputSteer * inputSteer2;
	}
	
	public void  NavigateTowardsWaypoint (){
		// The waypoint is flattened to this object's own height. Height differences then change
		// neither the steering nor the arrival distance.
		Vector3 relative = transform.InverseTransformPoint(new Vector3(waypoints[currentWaypoint].position.x, transform.position.y, waypoints[currentWaypoint].position.z));
		// This is x over distance, the sine of the bearing to the waypoint. Negative means left
		// and positive means right; a waypoint straight ahead gives 0.
		inputSteer = relative.x / relative.magnitude;
		
		// Within 20 units the next waypoint becomes the target. The index wraps to 0 after the
		// last one.
		if (relative.magnitude < 20)		//if at waypoint
		{
			currentWaypoint++;
			if(currentWaypoint >= waypoints.Length)		//loop back around
			{
				currentWaypoint = 0;
			}
		}
	}
	
	/// <summary>
	/// GetComponentsInChildren also returns the container's own transform, which the loop skips.
	/// The children are packed from index 0 in hierarchy order. Inactive children are not returned.
	/// </summary>
	public void  GetWaypoints (){
		Transform[] waypointCount = waypointContainer.GetComponentsInChildren<Transform>();	//grab our waypoint count
		waypoints = waypointContainer.GetComponentsInChildren<Transform>();					//adjust waypoint list to right size
		
		int uu = 0;
		foreach(Transform ua in waypointCount)
		{
			if(ua != waypointContainer.transform) 
			{
				waypoints[uu] = ua;
				uu++;
			}
		}
	}
}
