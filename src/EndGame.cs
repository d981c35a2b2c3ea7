/*
 * Toggles the quit pop-up on or off each time a Player-tagged collider enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class EndGame : MonoBehaviour
{
    public GameObject QuitPopUp;
    
    public EndGame()
    {
    }
    
    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            // Entering again hides it.
            QuitPopUp.active = !QuitPopUp.active;
        }
    }
    
    public virtual void Main()
    {
    }
}
