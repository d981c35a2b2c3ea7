/*
 * Loads the INTRO scene when any collider enters this trigger, with no tag check.
 */
using System;
using UnityEngine;

[Serializable]
public class homeSpawn : MonoBehaviour
{
    public homeSpawn()
    {
    }
    
    public virtual void OnTriggerEnter(Collider player)
    {
        Application.LoadLevel("INTRO");
    }
    
    public virtual void Main()
    {
    }
}
