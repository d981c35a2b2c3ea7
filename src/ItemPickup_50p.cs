/*
 * Pickup worth 50. On player contact it adds 50 to the shared score, plays the coin sound at the
 * camera position, spawns an effect 1 unit up with a points object beside it, then destroys
 * itself.
 */
using System;
using UnityEngine;

[Serializable]
public class ItemPickup_50p : MonoBehaviour
{
    public AudioClip CoinSound;
    
    public GameObject explosionPrefab;
    
    public GameObject pointsPrefab;
    
    public Camera cam;
    
    public ItemPickup_50p()
    {
    }
    
    public virtual void Update()
    {
        transform.Rotate(Vector3.up, 10 * Time.deltaTime, Space.World);
    }
    
    public virtual void OnTriggerEnter(Collider player)
    {
        if (player.tag == "Player")
        {
            ScoreSystem.myScore += 50;
            AudioSource.PlayClipAtPoint(CoinSound, cam.transform.position);
            Vector3 position = transform.position;
            // Both spawned objects use this raised height, and the points object is also moved 2
            // units back on z.
            position.y = position.y + 1;
            GameObject explosion = (GameObject)Instantiate(explosionPrefab, position, Quaternion.identity);
            Destroy(explosion, 1f);
            position.z = position.z - 2;
            GameObject points = (GameObject)Instantiate(pointsPrefab, position, Quaternion.identity);
            Destroy(points, 1f);
            Destroy(gameObject);
        }
    }
    
    public virtual void Main()
    {
    }
}
