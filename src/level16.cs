/*
 * Plays a timed sound cue: after one second imgHH and imgOther appear and audHH plays, and those
 * images hide later. From then on, pressing shows imgLW, plays audLW and makes audT count while
 * held. Releasing decides the level: a total hold longer than 1 and shorter than 1.3 seconds wins,
 * and anything else fails. audT is never reset, so it adds up over every press.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class level16 : MonoBehaviour
{
    public AudioSource audHH;
    public AudioSource audLW;
    public float timer;
    public float audT;
    bool isClick;
    public GameObject imgHH;
    public GameObject imgLW;
    public GameObject imgOther;
    void Awake()
    {
        isClick = false;
        audT = 0;
        timer = 0;
    }
    void Update()
    {
        timer += Time.deltaTime;
        if (timer <= 1)
        {
            
        }
        else if (timer <= 1.1f)
        {
            imgHH.SetActive(true);
            imgOther.SetActive(true);
            timer += Time.deltaTime;
            audHH.Play();
            Debug.Log(124);
        }
        else {
            // Each image hides only if some frame lands inside its 0.1 s window.
            if (timer >= 2.2 && timer <= 2.3f)
            {
                imgHH.SetActive(false);
            }
            if (timer >= 2.8 && timer <= 2.9f) {
                imgOther.SetActive(false);
            }
            if (Input.GetMouseButtonDown(0))
            {
                imgLW.SetActive(true);
                audLW.Play();
                isClick = true;
            }
            if (Input.GetMouseButtonUp(0)) {
                imgLW.SetActive(false);
                isClick = false;
                audLW.Stop();
                if (audT > 1 && audT < 1.3f)
                {
                    gameController.instance.isWin = true;
                }
                else
                {
                    gameController.instance.isFail = true;
                }
            }
        }
        if (isClick)
        {
            audT += Time.deltaTime;
        }
    }
}
