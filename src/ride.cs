/*
 * Play button. Start freezes the player's rigidbody as kinematic and looks up HUD objects; a click
 * loads the ride scene.
 */
using UnityEngine;

[System.Serializable]
public class ride : MonoBehaviour {

public GameObject moto;
public GameObject gui;
public GameObject ful;
public GameObject highs;

 void Start () {
 highs =GameObject.Find("highScore");
 
  ful = GameObject.Find("fuel");
  this.moto = GameObject.FindGameObjectWithTag("Player");
  // Kinematic keeps physics from moving the bike while this button's scene is shown.
  this.moto.rigidbody.isKinematic=true;
  gui = GameObject.Find("gui");
  
 }
 
 void Update () {

 }

 void OnMouseDown() {
 Application.LoadLevel("ride");

}
}
