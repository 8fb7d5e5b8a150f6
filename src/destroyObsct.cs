/*
 * When any collider leaves this trigger, Obstacle is destroyed one second later.
 */
using UnityEngine;

[System.Serializable]
public class destroyObsct : MonoBehaviour {
public GameObject Obstacle;
void OnTriggerExit (Collider col)
{
Destroy (Obstacle, 1);

}
}
