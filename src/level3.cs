/*
 * For the first two seconds this plays a banana animation, advancing one sprite every 0.18 s.
 * After that, device tilt moves imgWF left or right by speed per frame once acceleration x passes
 * ±0.3. After the level ends, it eases imgWF's rotation toward 90 degrees about z.
 */
using UnityEngine;
using UnityEngine.UI;

public class level3 : MonoBehaviour
{
    public GameObject imgWF;

    public Image imgBanana;

    public Sprite[] banana;

    public int count;

    private float timer;

    public float speed;

    private float aniTime;

    private bool isTrue;

    private void Awake()
    {
        isTrue = false;
        aniTime = 0;
        count = 0;
        timer = 0;
    }

    private void Update()
    {
        if (!gameController.instance.isWin && !gameController.instance.isFail)
        {
            if (timer <= 2)
            {
                aniTime += Time.deltaTime;
                // About 2 / 0.18 ≈ 11 sprites are shown in the two seconds, so banana needs
                // roughly that many entries.
                if (aniTime >= 0.18f)
                {
                    imgBanana.sprite = banana[count];
                    aniTime = 0;
                    count++;
                }
                timer += Time.deltaTime;
            }
            else
            {
                    // The ±0.3 dead zone keeps slight tilts from moving the object.
                    if (Input.acceleration.x < -0.3f)
                    {
                        imgWF.transform.Translate(Vector3.left * speed);
                    }
                    else if (Input.acceleration.x > 0.3f)
                    {
                        imgWF.transform.Translate(Vector3.right * speed);
                    }
            }

            Debug.Log(Input.acceleration.x);
        }
        else
        {
            imgWF.transform.eulerAngles = Vector3.Lerp(imgWF.transform.eulerAngles, Vector3.forward * 90, Time.deltaTime);
        }
    }
}
