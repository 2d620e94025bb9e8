/*
 * Tracks whether a Tri-tagged collider is inside this trigger by setting level.isEnter on enter
 * and clearing it on exit.
 */
using UnityEngine;


public class level26_Tri : MonoBehaviour
{
    public level26 level;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Tri")
        {
            level.isEnter = true;
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if(other.tag == "Tri")
        {
            level.isEnter = false;
        }
    }
}
