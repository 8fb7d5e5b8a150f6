using UnityEngine;

[System.Serializable]
public class MotorCamera : MonoBehaviour
{
	public Transform motor;
	public float heightOffset;
	
	public void  Start (){
	
	}
	
	public void  Update (){
		float targetH = motor.position.y + heightOffset;
		// This writes to motor, not to the camera. The camera only turns to face it.
		motor.position = new Vector3(motor.position.x, targetH, motor.position.z);
		transform.LookAt(motor);
	}
}
