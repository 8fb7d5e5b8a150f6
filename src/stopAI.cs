/*
 * When a collider leaves this trigger, the AiEngine on aiObject is disabled.
 */
using UnityEngine;

[System.Serializable]
public class stopAI : MonoBehaviour
{
	public GameObject aiObject;
	public void  OnTriggerExit ( Collider Other  ){
		((AiEngine) aiObject.GetComponent(typeof(AiEngine))).enabled = false;
	}
}
