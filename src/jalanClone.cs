/*
 * Endless road spawner. Every delay seconds it places a prefab copy width units further along z
 * under parentObj. From delay*5 seconds on, it also destroys the oldest platform each period. The
 * list starts with three scene objects named by nama, nama1 and nama2.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class jalanClone : MonoBehaviour {

public Transform parentObj;
public GameObject prefab;
public float delay = 0.0f;
public int current = 0;
public int width = 0;

public string nama;
public string nama1;
public string nama2;

private List<GameObject> platformHolder = new List<GameObject>();

void Start () 
{
		InvokeRepeating("Spawn",delay,delay);
		InvokeRepeating("Destroy",(delay*5),delay);
		platformHolder.Add(GameObject.Find(nama));
				platformHolder.Add(GameObject.Find(nama1));
				platformHolder.Add(GameObject.Find(nama2));

}
 
 
 void Update (){
	 
 }
 
 
 
 void Spawn () {
    // current grows before each spawn, so with width 10 the copies go at z 10, 20, 30 and so on.
    current=current +width;
    GameObject go = (GameObject)Instantiate(prefab, new Vector3(0,0,current), Quaternion.identity);
    go.transform.parent = parentObj;
    platformHolder.Add(go);
}
 
 void Destroy() {
   // Element 0 is always the oldest entry, because Spawn appends at the end.
   Object.Destroy(platformHolder[0]);
   platformHolder.RemoveAt(0);
}
}
