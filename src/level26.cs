/*
 * Moves a bird sprite right by 3 units a frame, resetting it to its start once its local x reaches
 * 600. Pressing play wins if level26_Tri reports the bird inside its zone, otherwise it fails.
 */
using UnityEngine;
using UnityEngine.UI;

public class level26 : MonoBehaviour
{
    public Button btnPlay;

    public bool isEnter;

    public GameObject imgBird;

    private Vector3 startPos;

    private void Awake()
    {
        startPos = imgBird.transform.position;

        btnPlay.onClick.AddListener(PlayClick);
        isEnter = false;
    }

    private void Update()
    {
        if (imgBird.transform.localPosition.x < 600)
        {
            imgBird.transform.Translate(Vector3.right * 3f);
        }
        else
        {
            imgBird.transform.position = startPos;
        }
    }

    void PlayClick()
    {
        // Only the first press counts; once either flag is set, further presses do nothing.
        if (!gameController.instance.isWin && !gameController.instance.isFail)
        {
            if (isEnter == true)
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
