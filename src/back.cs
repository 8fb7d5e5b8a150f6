/*
 * Click handler that hides the control-type panel and the brake and gas buttons, and shows the
 * menu again.
 */
using UnityEngine;

[System.Serializable]
public class back : MonoBehaviour {

public GameObject conT;
public GameObject menu;

public GameObject kiri;
public GameObject kanan;

 void Start () {
 
 }
 
 
 void Update () {
 
 }
 
void OnMouseDown ()
{
conT.active = false;
this.menu.active = true;



kiri.active = false;
kanan.active = false;



}
}
