/*
 * Once level25_Tri sets isOne, this moves two figures along scripted paths. imgY walks to
 * imgOpen[0], which opens door 1, then to imgOpen[1], and is destroyed on arrival. Only after that
 * does imgP walk to imgClose[0] and then imgClose[2]. At the end it wins if isWin is set,
 * otherwise it stays there.
 */
using UnityEngine;


public class level25 : MonoBehaviour
{
    public GameObject[] imgOpen;
    public GameObject[] imgClose;

    public GameObject imgY;
    public GameObject imgP;

    private float t;

    public bool isWin;

    public bool isOne;

    private int yIndex;
    private int pIndex;

    private void Awake()
    {
        t = 0;

        yIndex = 0;
        pIndex = 0;

        isWin = false;

        isOne = false;
    }

    private void Update()
    {
        if (isOne)
        {
            if (imgY.gameObject != null)
            {
                if (Vector3.Distance(imgY.transform.position, imgOpen[yIndex].transform.position) <= 1)
                {
                    if (yIndex == 0)
                    {
                        yIndex = 1;

                        imgClose[1].SetActive(false);
                        imgOpen[1].SetActive(true);
                    }
                    else
                    {
                        Destroy(imgY.gameObject);
                    }
                }

                // Moves one unit per frame along the normalized direction, independent of frame
                // time; the arrival check above uses the same 1-unit radius.
                imgY.transform.position = imgY.transform.position + ((imgOpen[yIndex].transform.position - imgY.transform.position).normalized);
            }
            else if (imgP.gameObject != null)
            {
                // pIndex jumps from 0 to 2, so imgClose[1] is never a target for imgP.
                if (Vector3.Distance(imgP.transform.position, imgClose[pIndex].transform.position) < 1)
                {
                    if (pIndex == 0)
                    {
                        pIndex = 2;
                        imgClose[2].SetActive(false);
                    }
                    else
                    {
                        if (isWin)
                        {
                            Destroy(imgP.gameObject);
                            gameController.instance.isWin = true;
                        }
                        else
                        {
                            // Without isWin, imgP waits at its final target. The check repeats
                            // every frame, so setting isWin later still completes the level.
                            return;
                        }
                    }
                }
                else
                {
                    imgP.transform.position = imgP.transform.position + ((imgClose[pIndex].transform.position - imgP.transform.position).normalized);
                }
            }
        }
    }
}
