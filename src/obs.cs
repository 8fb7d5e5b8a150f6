/*
 * Places at most one obstacle ahead of this object at start. It rolls pilih, picks an x between
 * satu and MaxOffset, and spawns the matching prefab 50 units further along z at a fixed height
 * for that prefab.
 */
using UnityEngine;

[System.Serializable]
public class obs : MonoBehaviour {
public GameObject halang;
public GameObject halang2;
public GameObject halang3;
public GameObject halang4;
public GameObject halang5;
public GameObject halang6;
public GameObject halang7;
public GameObject halang8;

public int pilih = 0;
public float kiriKanan = 0.0f; 
public float satu;
public float MaxOffset;
public float depan;




void Start () 
{
// The int overload excludes its upper bound, so pilih runs from 0 to 8; 0 matches no branch and
// spawns nothing, a one-in-nine chance.
pilih = Random.Range(0,9);
// The float overload can return either bound, so x can land exactly on satu or MaxOffset.
kiriKanan = Random.Range(satu, MaxOffset);


if(pilih ==1 )
		{
				Instantiate(halang, new Vector3(kiriKanan, 4.219606f, this.gameObject.transform.position.z+50),halang.transform.rotation);
			


		}		
		else if(pilih ==2 )
		{
				// Each branch uses halang's rotation, not the rotation of its own prefab.
				Instantiate(halang2, new Vector3(kiriKanan, 4.219606f, this.gameObject.transform.position.z+50),halang.transform.rotation);

		}

		else if(pilih ==3 )
		{
				Instantiate(halang3, new Vector3(kiriKanan,2.406498f, this.gameObject.transform.position.z+50),halang.transform.rotation);
	
		}
		else if(pilih ==4 )
		{
				Instantiate(halang4, new Vector3(kiriKanan, 3.931567f, this.gameObject.transform.position.z+50),halang.transform.rotation);
	
		}
		
		else if(pilih ==5 )
		{
				Instantiate(halang5, new Vector3(kiriKanan, 2.268444f, this.gameObject.transform.position.z+50),halang.transform.rotation);
	
		}
		
		else if(pilih ==6 )
		{
				Instantiate(halang6, new Vector3(kiriKanan, 2.884019f, this.gameObject.transform.position.z+50),halang.transform.rotation);
	
		}
		else if(pilih ==7 )
		{
				Instantiate(halang7, new Vector3(kiriKanan, 2.982326f, this.gameObject.transform.position.z+50),halang.transform.rotation);
	
		}
		else if(pilih ==8 )
		{
				Instantiate(halang8, new Vector3(kiriKanan, 3.148605f, this.gameObject.transform.position.z+50),halang.transform.rotation);
	
		}


}
}
