/*
 * On an area with isT set, a Tri-tagged object leaving the trigger while nothing is dragged is
 * hidden and the level is won. If a drag is still active, or a NoTri object leaves, only a message
 * is logged.
 */
using UnityEngine;

public class level2_intoArea : MonoBehaviour
{
    public bool isT;

    private void OnTriggerExit2D(Collider2D other)
    {
        if(other.tag == "Tri")
        {
            if (isT)
            {
                if (!gameController.instance.isCatch)
                {
                    other.gameObject.SetActive(false);
                    gameController.instance.isWin = true;
                    Debug.Log("Win");
                }
                else
                {
                    Debug.Log("提示");
                }
            }
           
        }
        else if (other.tag == "NoTri")
        {
            Debug.Log("提示");
        }
    }
}
