using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// The state of the level in play. The level scripts set isWin or isFail; Update then opens the
/// matching dialog once, since it leaves GameMode.game.
/// </summary>
public class gameController : MonoBehaviour
{
    public static gameController instance;
    public static GameMode currentMode;
    public AudioSource audClick;
    public int coin;
    // Zero-based: level 1 is index 0.
    public int level;
    public bool isWin;
    public bool isFail;
    // Set while a draggable item is held.
    public bool isCatch;
    // Set when the level in play was already passed: winning it returns to level select.
    public bool isTest;
    public GameObject levelPre;
    void Awake()
    {
        instance = this;
        coin = PlayerPrefs.GetInt(memoryMessage.COIN);
    }
    void Update()
    {
        if (currentMode == GameMode.game)
        {
            if (isWin)
            {
                currentMode = GameMode.menu;
                Time.timeScale = 0;
                UIController.instance.gm.WinText(level);
                UIController.instance.gm.winObj.SetActive(true);
                // Marks the level passed as gamePanel.PassLevelCost does.
                UIController.instance.choselevel.btnLevel[level].GetComponent<Image>().sprite = Resources.Load<Sprite>("levelPic/open/" + (level + 1).ToString());
                PlayerPrefs.SetInt(memoryMessage.LEVEL + level.ToString(), 1);
            }
            else if (isFail)
            {
                currentMode = GameMode.menu;
                Time.timeScale = 0;
                UIController.instance.gm.failObj.SetActive(true);
            }
        }
    }
}
