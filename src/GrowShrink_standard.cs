/*
 * Reveals a hidden model with a grow animation and a timed explosion effect when the player enters
 * the trigger. When the player leaves, it plays a shrink animation and hides the model half a
 * second later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GrowShrink_standard : MonoBehaviour
{
    public GameObject explosionPrefab;
    
    private Renderer rend;
    
    public GrowShrink_standard()
    {
    }
    
    public virtual void Start()
    {
        rend = GetComponent<Renderer>();
        // Hidden from the start, so the model only appears once the player arrives.
        rend.enabled = false;
    }
    
    public virtual void OnTriggerEnter(Collider player)
    {
        if (player.tag != "Player")
        {
            return;
        }
        if (!rend.enabled)
        {
            rend.enabled = true;
        }
        GetComponent<Animation>().Play("Take 001");
        GameObject explosion = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
        // Each entry spawns a fresh effect, which is removed after 4 seconds.
        Destroy(explosion, 4f);
    }
    
    public virtual IEnumerator OnTriggerExit(Collider player)
    {
        if (player.tag != "Player")
        {
            yield break;
        }
        if (rend.enabled)
        {
            GetComponent<Animation>().Play("Take 002");
        }
        yield return new WaitForSeconds(0.5f);
        rend.enabled = false;
    }
    
    public virtual void Main()
    {
    }
}
