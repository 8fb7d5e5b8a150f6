/*
 * Applies a fixed torque to all four wheel colliders until rigidbody speed passes 15, then cuts it
 * to zero, and raises engine audio pitch with speed.
 */
using UnityEngine;

[System.Serializable]
public class MotorbikeController : AiEngine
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
		// Pitch uses last frame's speed, e.g. 10 with Topspeed 20 gives 1.5.
		transform.audio.pitch = 1 + sped / Topspeed;
		sped = gameObject.rigidbody.velocity.magnitude;
		if(sped <= 15)
		{			
			frontLeftWheel.motorTorque = speed;
			frontRightWheel.motorTorque = speed;
			rearLeftWheel.motorTorque = speed;
			rearRightWheel.motorTorque = speed;
		}
		else
		{
			frontLeftWheel.motorTorque = 0;
			frontRightWheel.motorTorque = 0;
			rearLeftWheel.motorTorque = 0;
			rearRightWheel.motorTorque = 0;	
		}
		
	}
}
