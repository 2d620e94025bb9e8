/*
 * Flags a win when a collider tagged Tri enters this trigger.
 */
using UnityEngine;

public class level13_Tri : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Tri")
        {
            gameController.instance.isWin = true;
        }
    }
}
