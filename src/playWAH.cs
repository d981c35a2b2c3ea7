/*
 * Plays the WAH clip at the camera's position whenever a Player-tagged collider enters this
 * trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class playWAH : MonoBehaviour
{
    public AudioClip WAH;
    
    public Camera cam;
    
    public playWAH()
    {
    }
    
    public virtual void OnTriggerEnter(Collider player)
    {
        if (player.tag == "Player")
        {
            AudioSource.PlayClipAtPoint(WAH, cam.transform.position);
        }
    }
    
    public virtual void Main()
    {
    }
}
