/*
 * On hitting an object tagged halang, writes a marker into the GUI text found as GUIext.
 */
using UnityEngine;

[System.Serializable]
public class motorCollision : MonoBehaviour {
public GameObject motor;

public GUIText hi;

 void Start () {
 hi = GameObject.Find("GUIext").guiText;
 }
 
 
 void Update () {
 }

void OnCollisionEnter(Collision langgar)
{
if (langgar.gameObject.tag=="halang")
{
hi.text ="j";
}




}
}
