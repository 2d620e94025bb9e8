using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Level select. Level 1 is open from the start, each later level once the one before it is
/// passed.
/// </summary>
public class choseLevelPanel : BasePanel
{
    public Button[] btnLevel;
    private void Awake()
    {
        for (int i = 0; i < btnLevel.Length; i++)
        {
            int index = i;
            btnLevel[i].onClick.AddListener(() => { LevelClick(index); });
            if (PlayerPrefs.GetInt(memoryMessage.LEVEL + i.ToString()) == 1)
            {
                btnLevel[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("levelPic/open/" + (i + 1).ToString());
            }
        }
    }
    void Update()
    {
        if (UIController.instance.choseLevelPanel.activeSelf)
        {
            Back();
        }
    }
    /// <summary>
    /// A locked level does nothing. An open one is loaded under UIController.level; a level passed
    /// before is played as a replay (isTest).
    /// </summary>
    void LevelClick(int index)
    {
        if (index > 0 && PlayerPrefs.GetInt(memoryMessage.LEVEL + (index - 1).ToString()) != 1)
        {
            return;
        }
        gameController.instance.audClick.Play();
        gameController.instance.level = index;
        gameController.instance.isTest = PlayerPrefs.GetInt(memoryMessage.LEVEL + index.ToString()) == 1;
        gameController.currentMode = GameMode.game;
        UIController.instance.choseLevelPanel.SetActive(false);
        UIController.instance.GamePanel.SetActive(true);
        gameController.instance.levelPre = Instantiate(Resources.Load<GameObject>("Level/Level" + (index + 1).ToString()), UIController.instance.level.transform);
    }
    /// <summary>
    /// The Android back key returns to the main menu.
    /// </summary>
    public override void Back()
    {
        base.Back();
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                UIController.instance.choseLevelPanel.SetActive(false);
                UIController.instance.menuPanel.SetActive(true);
            }
        }
    }
}
