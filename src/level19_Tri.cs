/*
 * When a Tri-tagged object leaves this trigger while nothing is dragged, hides that object and
 * this one and starts level19's locked sequence.
 */
using UnityEngine;

public class level19_Tri : MonoBehaviour
{
    public level19 level;
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Tri" && !gameController.instance.isCatch)
        {

            other.gameObject.SetActive(false);
            gameObject.SetActive(false);
            level.isLocked = true;
        }
    }
}
