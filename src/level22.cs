/*
 * Fails the level when any of the three answer buttons is clicked, showing the matching cross,
 * unless the cat has already been dropped. level22_Touch sets isWin when released over the area
 * that level22_tri tracks, and Update then reports the win after half a second.
 */
using UnityEngine;
using UnityEngine.UI;
public class level22 : MonoBehaviour
{
    public Image imgCat;
    public Image imgTure;
    public Button[] btnA;
    public GameObject[] imgWrong;
    public bool isEnter;
    public bool isWin;
    float t;
    private void Awake()
    {
        isEnter = false;
        isWin = false;
        t = 0;
        btnA[0].onClick.AddListener(() => { Click(0); });
        btnA[1].onClick.AddListener(() => { Click(1); });
        btnA[2].onClick.AddListener(() => { Click(2); });
    }
    private void Update() {
        if (isWin)
        {
            t += Time.deltaTime;
            if (t >= 0.5f)
            {
                gameController.instance.isWin = true;
            }
        }
    }
    void Click(int i) {
        // The local isWin blocks the fail buttons during the half-second wait before the shared
        // flag is set.
        if (!gameController.instance.isFail && !gameController.instance.isWin && !isWin)
        {
            Debug.Log(i);
            imgWrong[i].SetActive(true);
            gameController.instance.isFail = true;
        }
    }
}
