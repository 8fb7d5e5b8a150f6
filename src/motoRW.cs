/*
 * Drives only the rear wheel colliders: speed is applied as torque while rigidbody speed is 15 or
 * less and set to zero above that. Audio pitch is 1 plus last frame's speed over Topspeed.
 */
using UnityEngine;

[System.Serializable]
public class motoRW : MonoBehaviour
{
	public WheelCollider frontLeftWheel;
	public WheelCollider frontRightWheel;
	public WheelCollider rearLeftWheel;
	public WheelCollider rearRightWheel;
	
	public float speed;
	public float Topspeed = 20;
	public float sped;
	public void  Start (){
	}
	
	public void  Update (){
		transform.audio.pitch = 1 + sped / Topspeed;
		sped = gameObject.rigidbody.velocity.magnitude;
		if(sped <= 15)
		{			
			rearLeftWheel.motorTorque = speed;
			rearRightWheel.motorTorque = speed;
				
		}
		else
		{
			rearLeftWheel.motorTorque = 0;
			rearRightWheel.motorTorque = 0;	
		}
		
	}
}
