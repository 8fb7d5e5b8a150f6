/*
 * Keeps a rolling set of platform segments: one timer places each new prefab copy a segment
 * further along Z, and another destroys the oldest.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class PlatformSpawner : MonoBehaviour
{
    public Transform parentObj;
    public GameObject prefab;
    public float delay;
    public int currentZ;
    public int segmentWidth;
    UnityScript.Lang.Array plat;
    public PlatformSpawner()
    {
        this.plat = new UnityScript.Lang.Array();
    }
    public virtual void Start()
    {
        InvokeRepeating("Spawn", this.delay, this.delay);
        // Removal starts five periods in, so segments exist ahead before the oldest goes.
        InvokeRepeating("Destroy", this.delay * 5, this.delay);
        this.plat.Push(GameObject.Find("Terrain"));
        this.plat.Push(GameObject.Find("Terrain1"));
    }
    public virtual void Update()
    {
    }
    public virtual void Spawn()
    {
        // With currentZ 0 and segmentWidth 50, spawns land at Z 50, 100, 150.
        this.currentZ = this.currentZ + this.segmentWidth;
        GameObject clone = (GameObject)Instantiate(this.prefab, new Vector3(0, 0, this.currentZ), Quaternion.identity);
        clone.transform.parent = this.parentObj;
        this.plat.Push(clone);
    }
    public virtual void Destroy()
    {
        UnityEngine.Object.Destroy((UnityEngine.Object)this.plat[0]);
        // Index 0 is the oldest, since Push appends.
        this.plat.RemoveAt(0);
    }
}
