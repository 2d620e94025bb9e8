/*
 * Runs a small state machine keyed by index: the rope button sets state 1, and level4Tri sets 2 or
 * 3. State 1 plays the target's isR animation for two seconds, then hides the rope, then fails
 * after four seconds. State 2 plays isL, then fails after two seconds. State 3 plays isB, then
 * after three seconds shows the chicken and wins.
 */
using UnityEngine;
using UnityEngine.UI;

public class level4 : MonoBehaviour
{
    public Button btnRope;

    public GameObject target;

    public GameObject imgRope;

    public GameObject imgLabble;

    public GameObject[] imgBook;

    public GameObject imgChicken;

    public int index;

    private float timer;

    private float startY;

    private void Awake()
    {
      startY = target.transform.localPosition.y;

      timer = 0;

      index = 0;

      btnRope.onClick.AddListener(RopeClick);
    }

    private void Update()
    {
        if (!gameController.instance.isWin && !gameController.instance.isFail)
        {
            // timer is not reset when the state changes, so a later state inherits the time
            // already counted; switching to 3 at timer 1.5 wins at 3 seconds total, about 1.5 s
            // later.
            if (index == 1)
            {
                timer += Time.deltaTime;

                if (timer <= 2)
                {
                    target.GetComponent<Animator>().SetBool("isR", true);
                }
                else if (timer <= 4)
                {
                    imgRope.gameObject.SetActive(false);
                }
                else
                {
                    gameController.instance.isFail = true;
                }
            }
            else if (index == 2)
            {
                timer += Time.deltaTime;

                if (timer <= 2)
                {
                    target.GetComponent<Animator>().SetBool("isL", true);
                }
                else
                {
                    gameController.instance.isFail = true;
                }
            }
            else if (index == 3)
            {
                timer += Time.deltaTime;

                if (timer <= 3)
                {
                    target.GetComponent<Animator>().SetBool("isB", true);
                }
                else
                {
                    imgChicken.gameObject.SetActive(true);
                    gameController.instance.isWin = true;
                }
            }
        }
    }

    void RopeClick()
    {
      // Pressing again just keeps or restores state 1 without resetting timer.
      index = 1;
    }
}
