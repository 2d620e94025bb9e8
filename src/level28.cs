/*
 * Once level28_Tri sets isFire, this shows imgFire and steps it through sprite[0] to sprite[4],
 * one frame every speed seconds, then hides it and wins.
 */
using UnityEngine;
using UnityEngine.UI;


public class level28 : MonoBehaviour
{
    public Image imgFire;

    public Sprite[] sprite;
    public float speed;

    public float timer;
    private int frameCount;

    public bool isFire;

    private void Awake()
    {

        imgFire.gameObject.SetActive(false);

        isFire = false;
        timer = 0;
        frameCount = 0;
    }

    private void Update()
    {
        if (!gameController.instance.isFail && !gameController.instance.isWin && isFire)
        {
            imgFire.gameObject.SetActive(true);
            // Five frames are shown whatever sprite's length is, so the array needs at least five
            // entries; for example, speed 0.1 gives a half-second animation.
            if (frameCount < 5)
            {
                imgFire.sprite = sprite[frameCount];
                timer += Time.deltaTime;

                if (timer >= speed)
                {
                    timer = 0;

                    frameCount++;
                }
            }
            else
            {
                imgFire.gameObject.SetActive(false);
                gameController.instance.isWin = true;
            }
        }
    }
}
