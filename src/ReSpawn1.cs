/*
 * Teleports the assigned player object to the spawn point whenever a Player-tagged collider enters
 * this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class ReSpawn1 : MonoBehaviour
{
    public Transform SpawnPoint;
    
    public GameObject player;
    
    public ReSpawn1()
    {
    }
    
    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            player.transform.position = SpawnPoint.position;
        }
    }
    
    public virtual void Main()
    {
    }
}
