/*
 * When the player enters the trigger, this shows the hidden model and plays its grow animation.
 * After 2.2 seconds it spawns an effect 7 units above the model.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Grow_Trees : MonoBehaviour
{
    public GameObject explosionPrefab;
    
    private Renderer rend;
    
    public Grow_Trees()
    {
    }
    
    public virtual void Start()
    {
        rend = GetComponent<Renderer>();
        rend.enabled = false;
    }
    
    public virtual IEnumerator OnTriggerEnter(Collider player)
    {
        if (player.tag != "Player")
        {
            yield break;
        }
        if (!rend.enabled)
        {
            rend.enabled = true;
        }
        GetComponent<Animation>().Play("Take 001");
        yield return new WaitForSeconds(2.2f);
        Vector3 position = transform.position;
        position.y = position.y + 7;
        Instantiate(explosionPrefab, position, Quaternion.identity);
        // Removes only this component, not the object, so later entries cannot replay the growth.
        Destroy(this);
    }
    
    public virtual void Main()
    {
    }
}
