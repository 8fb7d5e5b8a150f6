/*
 * Menu button that opens the control-type panel, the brake button and the gas button, and hides
 * the menu.
 */
using UnityEngine;

[System.Serializable]
public class control : MonoBehaviour {

public GameObject cont;
public GameObject menu;

public GameObject kiri;
public GameObject kanan;
 void Start () {
 // These lookups must run before anything is hidden, because GameObject.Find only returns active
 // objects.
 this.menu = GameObject.Find("menu");
 cont = GameObject.Find("controlType");
 cont.active = false;
 
 
 kiri = GameObject.Find("brake");
 kanan = GameObject.Find("gas");
 kiri.active = false;
 kanan.active = false;
 
 
 
 }
 
 
 void Update () {
 
 }
 
void OnMouseDown ()
{
cont.active = true;
this.menu.active = false;

this.kiri.active = true;
this.kanan.active = true;


}
}
