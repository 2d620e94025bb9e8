/*
 * Animates a three-frame wind sequence and pushes target left each frame while level12_Catch holds
 * isClick true and play continues. Otherwise it hides the frames and pushes target up instead. The
 * frame clock t cycles through 0.3-second bands. Failure is flagged whenever target's local y
 * reaches 150 or its local x reaches -525, and this check runs even outside game mode or after the
 * round ends.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class level12 : MonoBehaviour
{
    public GameObject target;
    public bool isClick;
    public Image[] imgWind;
    float t;
    void Awake() {
        t = 0;
        isClick = false;
    }
    private void Update() {
        if (!gameController.instance.isFail && !gameController.instance.isWin && 
            gameController.currentMode == GameMode.game)
        {
            if (isClick)
            {
                
                // Each band shows one frame and hides the previous one; e.g. t = 0.45 falls in the
                // second band, showing imgWind[1] and hiding imgWind[0]. Once t passes 0.9 it
                // drops back to 0 without adding deltaTime, which restarts the cycle.
                if (t < 0.3f)
                {
                    imgWind[0].gameObject.SetActive(true);
                    imgWind[2].gameObject.SetActive(false);
                    t += Time.deltaTime;
                }
                else if (t <= 0.6f && t >= 0.3f)
                {
                    imgWind[1].gameObject.SetActive(true);
                    imgWind[0].gameObject.SetActive(false);
                    t += Time.deltaTime;
                }
                else if (t <= 0.9f && t >= 0.6f) {
                    imgWind[2].gameObject.SetActive(true);
                    imgWind[1].gameObject.SetActive(false);
                    t += Time.deltaTime;
                }
                else {
                    t = 0;
                }
               
                // The step is a fixed 0.6 per frame, not scaled by deltaTime, so the speed follows
                // the frame rate.
                target.transform.Translate(Vector3.left * 0.6f);
            }
            else {
                t = 0;
                for (int i = 0; i < 3; i++)
                {
                    imgWind[i].gameObject.SetActive(false);
                }
                target.transform.Translate(Vector3.up * 0.6f);
            }
        }
        if (target.transform.localPosition.y >= 150 || target.transform.localPosition.x <= -525)
        {
            gameController.instance.isFail = true;
        }
    }
}
