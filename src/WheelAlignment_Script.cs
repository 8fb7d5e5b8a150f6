using UnityEngine;

[System.Serializable]
public class WheelAlignment_Script : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;			// This variable contains the collider that should check for collisions and apply steering.
	public GameObject SlipPrefab;						// Our Wheel Slip effect Prefab, optional feature
	
	private float RotationValue;						// We store the rotation value in a local variable here.
	
	/// <summary>
	/// Places and spins the wheel mesh so it matches CorrespondingCollider. The mesh itself takes
	/// no part in physics.
	/// </summary>
	public void  Update (){
		
		RaycastHit Hit = new RaycastHit();				// This holds our simulated Raycast information for wheel movement
		Vector3 TransformedPosition = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);		//Convert the local point towards world space
		// The ray runs down from the collider centre for suspension travel plus radius. On a hit
		// the mesh sits one radius above the ground, so its rim touches the surface.
		if( Physics.Raycast(TransformedPosition,-CorrespondingCollider.transform.up,out Hit,CorrespondingCollider.suspensionDistance+CorrespondingCollider.radius) ) {
			transform.position = Hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;	// Basic Simulated Raycast
		} else {
			// With no ground in reach, the mesh hangs at full suspension extension.
			transform.position = TransformedPosition - CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance;		// Locate the Wheel Mesh in world space.
		}
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue,CorrespondingCollider.steerAngle,0);		// Locate the rotation of the wheel, both in real-time steeringAngle, and in rotation 
		// rpm * 6 converts revolutions per minute into degrees per second (360 / 60). For example,
		// 100 rpm gives 600 degrees per second.
		RotationValue += CorrespondingCollider.rpm*6*Time.deltaTime;

		WheelHit Contact = new WheelHit();			// Create a variable called Contact that holds all necessary information about the wheel 
		CorrespondingCollider.GetGroundHit(out Contact);		// Check for bump
		
		// A new SlipPrefab is spawned on every frame in which the sideways slip is larger than 2
		// in either direction.
		if( Mathf.Abs(Contact.sidewaysSlip)>2.0f && SlipPrefab )
			Instantiate(SlipPrefab,Contact.point,Quaternion.identity);		// If the SlipPrefab exists as an object and the wheel is skidding, create a SlipPrefab
	}
}
