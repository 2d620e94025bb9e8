/*
 * Swaps the closed-door image for the open-door image when a Tri-tagged collider enters this
 * trigger.
 */
using UnityEngine;


public class level24_Tri : MonoBehaviour
{
    public GameObject imgCloseDoor;
    public GameObject imgOpenDoor;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Tri")
        {
            imgCloseDoor.SetActive(false);
            imgOpenDoor.SetActive(true);
        }
    }
}
