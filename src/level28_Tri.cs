/*
 * Ignites the level when a Tri-tagged collider enters while no drag is flagged, and hides the
 * dragged fire image.
 */
using UnityEngine;
using UnityEngine.UI;

public class level28_Tri : MonoBehaviour
{
    public level28_Catch catchScr;
    public level28 level;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Tri" && !gameController.instance.isCatch)
        {
            level.isFire = true;

            catchScr.imgFire.SetActive(false);
        }
    }
}
