/*
 * Road segment trigger: entering may spawn the next segment spawnOffset further along z, and
 * leaving destroys this segment one second later.
 */
using UnityEngine;

[System.Serializable]
public class destroyJalan : MonoBehaviour
{
	public Transform road;
	public float spawnOffset;
	public float jarak;
	public GameObject fuel ;
	public  int lain ;
	public void  OnTriggerEnter ( Collider motor  ){
		jarak = PlayerPrefs.GetInt("bilang") / 2;
		// Integer division, so a "bilang" of 0 or 1 passes.
		if(PlayerPrefs.GetInt("bilang") / 2 == 0)
		{
			 relex();
		}
	}
	
	public void  OnTriggerExit ( Collider motor  ){
		 Destroy(gameObject,1);
	}
	
	 public void  relex (){
		PlayerPrefs.SetInt("gas",PlayerPrefs.GetInt("gas") + 1);
		// Every 30th call shows the fuel object and resets the counter; other calls hide it.
		if(PlayerPrefs.GetInt("gas") == 30)
		{
			fuel.active = true;
			PlayerPrefs.SetInt("gas",0);
		}
		else
		{
			fuel.active = false;
		}
		
		Instantiate(road,new Vector3(road.position.x,road.position.y,road.position.z + spawnOffset),road.rotation);
	}
}
