/*
 * Two-button choice: the good button wins and the bad button fails. Whichever is pressed first
 * settles the level, because both check that neither flag is set yet.
 */
using UnityEngine;
using UnityEngine.UI;


public class level27 : MonoBehaviour
{
    public Button btnGood;
    public Button btnBad;

    private void Awake()
    {
        btnBad.onClick.AddListener(BadClick);
        btnGood.onClick.AddListener(GoodClick);
    }

    void GoodClick()
    {
        if (!gameController.instance.isWin && !gameController.instance.isFail)
        {
            gameController.instance.isWin = true;
        }
    }

    void BadClick()
    {
        if (!gameController.instance.isWin && !gameController.instance.isFail)
        {
            gameController.instance.isFail = true;
        }
    }
}
