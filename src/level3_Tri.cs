/*
 * A Tri-tagged collider entering wins the level if isT is set on this zone, otherwise it fails the
 * level.
 */
using UnityEngine;


public class level3_Tri : MonoBehaviour
{
    public bool isT;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Tri")
        {
            if (isT)
            {
                gameController.instance.isWin = true;
            }
            else
            {
                gameController.instance.isFail = true;
            }
        }
    }
}
