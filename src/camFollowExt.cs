/*
 * Follows the "Player" object from behind. Each frame it eases the camera's yaw and height toward
 * the car's, keeps dist behind it and looks at it. Awake finds the car so that Start can take its
 * transform.
 */
using UnityEngine;

[System.Serializable]
public class camFollowExt : MonoBehaviour
{
	public Transform car;
	
	private GameObject carBody;
	
	public   float dist = 6.4f;
	 public  float tinggi = 2.24f;
	 public  float rotaDamp = 3.0f;
	 
	 public  float tinggiDamp = 2.0f;
	 
	 public  Vector3 rotaVector = Vector3.zero;
	
	 public void  Awake (){
		carBody = GameObject.FindGameObjectWithTag("Player");
	}
	
	 public void  Start (){
		car = carBody.transform;
	}
	// Camera follow externally
	 public void  LateUpdate (){
		
		float wantedRota = car.eulerAngles.y;
		float carH = car.position.y + tinggi;
		
		float myRota = transform.eulerAngles.y;
		float myH = transform.position.y;
		
		// Each frame closes about damp times smoothDeltaTime of the gap, e.g. 3 at 60 fps closes
		// 5%. LerpAngle takes the short way across 0/360.
		myRota = Mathf.LerpAngle(myRota, wantedRota, rotaDamp * Time.smoothDeltaTime);
		myH = Mathf.Lerp(myH, carH, tinggiDamp * Time.smoothDeltaTime);
		
		Quaternion currentRota = Quaternion.Euler(0, myRota, 0);
		
		transform.position = car.position;
		// The camera is placed dist behind the car along the smoothed yaw, then its height is
		// replaced by the smoothed height.
		transform.position = transform.position - (currentRota * Vector3.forward * dist);
		
		transform.position = new Vector3(transform.position.x, myH, transform.position.z);
		
		transform.LookAt(car);
	}
}
