/*
 * Destroys a spawned light when it hits a Tri-tagged collider; hitting a NoTri-tagged collider
 * also fails the level.
 */
using UnityEngine;


public class level23_light : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Tri")
        {
            Destroy(gameObject);
        }
        else if(other.tag == "NoTri")
        {
            gameController.instance.isFail = true;
            Destroy(gameObject);
        }
    }
}
