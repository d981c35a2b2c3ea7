/*
 * Pickup worth 20 that adds 20 to the shared score and plays the coin sound at the pickup's own
 * position rather than the camera. It then shows brief effect and points objects and removes
 * itself.
 */
using System;
using UnityEngine;

[Serializable]
public class ItemPickup_20p : MonoBehaviour
{
    public AudioClip CoinSound;
    
    public GameObject explosionPrefab;
    
    public GameObject pointsPrefab;
    
    public Camera cam;
    
    public ItemPickup_20p()
    {
    }
    
    public virtual void Update()
    {
        // 10 degrees per second, scaled by frame time.
        transform.Rotate(Vector3.up, 10 * Time.deltaTime, Space.World);
    }
    
    public virtual void OnTriggerEnter(Collider player)
    {
        if (player.tag == "Player")
        {
            ScoreSystem.myScore += 20;
            AudioSource.PlayClipAtPoint(CoinSound, transform.position);
            Vector3 position = transform.position;
            position.y = position.y + 1;
            GameObject explosion = (GameObject)Instantiate(explosionPrefab, position, Quaternion.identity);
            // The effect and points objects each expire after 1 second.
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
