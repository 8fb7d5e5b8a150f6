/*
 * Sets the rigidbody's centre of mass to CenterObject's local position at start, and copies the
 * current value into CenterOfMass every frame.
 */
using UnityEngine;

[System.Serializable]
public class mass : MonoBehaviour {

public GameObject CenterObject;
public Vector3 CenterOfMass;
 void Start () {
 
 
 gameObject.rigidbody.centerOfMass = CenterObject.transform.localPosition;
 
 
 }
 
 void Update () {
  CenterOfMass = gameObject.rigidbody.centerOfMass;
 }
}
