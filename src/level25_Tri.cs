/*
 * Judges what leaves a drop zone after release. A Tri object leaving a good zone sets level.isWin.
 * A NoTri object leaving a bad zone starts level25's walk sequence, but leaving a good zone fails
 * with a message. A Player leaving a good zone before isWin also fails.
 */
using UnityEngine;


public class level25_Tri : MonoBehaviour
{
    public bool isGood;

    public level25 level;

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Tri")
        {
            // Only exits while no drag is active count, which means the exit caused by the snap
            // back on release; passing through the zone while dragging does nothing.
            if (!gameController.instance.isCatch)
            {
                if (this.isGood)
                {
                    level.isWin = true;
                }
                other.gameObject.SetActive(false);
            }
        }
        else if (other.tag == "NoTri")
        {
            if (!gameController.instance.isCatch)
            {
                if (!this.isGood)
                {
                    level.isOne = true;

                    level.imgClose[0].SetActive(false);
                    level.imgOpen[0].SetActive(true);

                    other.gameObject.SetActive(false);
                }
                else
                {
                    other.gameObject.SetActive(false);

                    gameController.instance.isFail = true;

                    // Replaces the failure screen's text with a message specific to this outcome.
                    UIController.instance.gm.txtFailed.text = "你被侍卫暴揍了一顿！";
                }
            }
        }
        else if (other.tag == "Player")
        {
            Debug.Log(421);
            if (isGood == true && level.isWin == false)
            {
                gameController.instance.isFail = true;

                UIController.instance.gm.txtFailed.text = "你不好好上班，想要什么去？！";
            }
        }
    }

}
