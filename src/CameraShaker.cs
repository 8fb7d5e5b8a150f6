using UnityEngine;
using System.Collections;

/// <summary>
/// Shakes the camera it sits on for shakeTime seconds, then puts it back where it was.
/// </summary>
[System.Serializable]
public class CameraShaker : MonoBehaviour
{
	public float shakeTime = 0.5f;
	public float shakeAmount = 0.3f;
	
	public IEnumerator  camShake (){
		Vector3 asal = transform.localPosition;
		float masa = 0;
		while(masa < shakeTime)
		{
			transform.localPosition = asal + new Vector3(Random.Range(-shakeAmount, shakeAmount), Random.Range(-shakeAmount, shakeAmount), 0);
			masa += Time.deltaTime;
			yield return null;
		}
		transform.localPosition = asal;
	}
}
