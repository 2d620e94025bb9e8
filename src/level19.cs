/*
 * After a one-second delay, imgB glides toward imgDoor[1]; on arrival it is destroyed and the door
 * images swap. Once level19_Tri sets isLocked, the robber and dog move left each frame. The win is
 * flagged once the shared timer passes 3.5, and the robber is destroyed at 10.
 */
using UnityEngine;

public class level19 : MonoBehaviour
{
    public GameObject imgB;
    public GameObject[] imgDoor;
    float timer;
    public bool isLocked;
    public GameObject imgRobber;
    public GameObject imgDog;
    private void Awake()
    {
        timer = 0;
        isLocked = false;
    }
    private void Update()
    {
        if (timer < 1)
        {
            timer += Time.deltaTime;
        }
        else
        {
            if (imgB != null)
            {
                if (Vector3.Distance(imgB.transform.position, imgDoor[1].transform.position) < 1)
                {
                    Destroy(imgB);
                    imgDoor[0].SetActive(false);
                    imgDoor[1].SetActive(true);
                }
                else
                {
                    // Lerping by deltaTime from the current position covers a fraction of the
                    // remaining gap each frame, so imgB slows as it nears the door until the
                    // distance-below-1 check ends the approach.
                    imgB.transform.position = Vector3.Lerp(imgB.transform.position, imgDoor[1].transform.position,
                    Time.deltaTime);
                }
            }

        }
        if (isLocked && imgRobber != null)
        {
            // timer is shared with the opening delay and never reset, and that branch stops adding
            // at 1, so the 3.5 and 10 thresholds count on from about 1.
            timer += Time.deltaTime;
            if (timer < 10)
            {
                if (timer > 3.5f) {
                    gameController.instance.isWin = true;
                }
                imgRobber.transform.Translate(Vector3.left);
                imgDog.transform.Translate(Vector3.left);
            }
            else {
                Destroy(imgRobber);
            }
            
        }
    }
}
