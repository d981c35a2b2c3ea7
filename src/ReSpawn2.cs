/*
 * Acts as a checkpoint: the first player entry moves the shared spawn point to a second location,
 * then this component removes itself.
 */
using System;
using UnityEngine;

[Serializable]
public class ReSpawn2 : MonoBehaviour
{
    public Transform SpawnPoint;
    
    public Transform SpawnPoint2;
    
    public GameObject player;
    
    public ReSpawn2()
    {
    }
    
    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            SpawnPoint.position = SpawnPoint2.position;
            Destroy(this);
        }
    }
    
    public virtual void Main()
    {
    }
}
