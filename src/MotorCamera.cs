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
		// The camera keeps heightOffset above motor and turns to face it.
		transform.position = new Vector3(transform.position.x, targetH, transform.position.z);
		transform.LookAt(motor);
	}
}
