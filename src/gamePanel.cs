/*
 * Drives the in-game HUD and its overlay dialogs: each frame it shows the coin count and the
 * 1-based level number, and it routes button clicks to pausing, buying hints, skipping a level,
 * and the win, fail and restart flows. Game state lives on gameController.instance (coin, level,
 * levelPre, isWin, isFail, isTest), and persistent values go to PlayerPrefs under memoryMessage
 * keys. Opening a dialog sets Time.timeScale to 0 and closing it sets it back to 1, so each open
 * path needs a matching close. Restarting or advancing destroys the current level instance and
 * loads a fresh prefab from Resources by level number.
 */
using UnityEngine;
using UnityEngine.UI;
public class gamePanel : BasePanel
{
    public Button btnPassLevel;
    public Button btnPause;
    public Button btnPrompt;
    public Text txtCoin;
    public Button btnAddCoin;
    public Text txtLevel;
    /// <summary>
    /// The hint dialog, shown when the player has at least 10 coins or has already bought the hint;
    /// UnPromptObj is the alternative shown otherwise, offering an ad.
    /// </summary>
    public GameObject promptObj;
    public GameObject UnPromptObj;
    /// <summary>
    /// The skip-level dialog, shown only with at least 15 coins; unPassLevelObj is the alternative
    /// shown otherwise.
    /// </summary>
    public GameObject PassLevelObj;
    public GameObject unPassLevelObj;
    public GameObject PauseObj;
    public GameObject winObj;
    public GameObject failObj;
    /// <summary>
    /// The overlay PassLevelCost turns on after a paid skip; the win handlers close whichever of
    /// this and winObj is open.
    /// </summary>
    public GameObject passWinObj;
    public GameObject AddCoinObj;
    public GameObject NoAdvObj;
    public Button btnNoAdvClose;
    public Button btnPromptClose;
    /// <summary>
    /// btnPromptCost buys the hint, and btnPromptOver replaces it once bought so the dialog can
    /// close without charging again; Update re-shows btnPromptCost whenever btnPromptOver is
    /// hidden.
    /// </summary>
    public Button btnPromptCost;
    public Button btnPromptOver;
    public Text txtPrompt;
    public Button btnUnPromptClose;
    public Button btnUnPromptAdv;
    public Button btnPassLevelClose;
    public Button btnPassLevelCost;
    public Button btnUnPassClose;
    public Button btnUnPassAdv;
    public Button btnPauseChoseLevel;
    public Button btnPauseRestart;
    public Button btnPauseClose;
    public Button btnWinRestart;
    public Button btnWinNextLevel;
    public Text txtWin;
    public Text txtFailed;
    public Button btnFailRestart;
    public Button btnPassWR;
    public Button btnPassWN;
    public Button btnAddCoinClose;
    public Button btnAddCoinAdv;
    /// <summary>
    /// Image hints for levels 7, 13, 18 and 20 (zero-based indices 6, 12, 17 and 19), which show a
    /// picture in place of txtPrompt.
    /// </summary>
    public Image imgLevel7;
    public Image imgLevel13;
    public Image imgLevel18;
    public Image imgLevel20;
    /// <summary>
    /// Listeners are added once here; both the Close and Over buttons map to PromptClose, and the
    /// skip-win buttons reuse winRestart and winNextLevel.
    /// </summary>
    private void Awake()
    {
        btnPause.onClick.AddListener(PauseClick);
        btnAddCoin.onClick.AddListener(AddCoinClick);
        btnPrompt.onClick.AddListener(PromptClick);
        btnPromptClose.onClick.AddListener(PromptClose);
        btnPromptOver.onClick.AddListener(PromptClose);
        btnPromptCost.onClick.AddListener(PromptCost);
        btnUnPromptClose.onClick.AddListener(UnPromptClose);
        btnUnPromptAdv.onClick.AddListener(UnPromptClick);
        btnPassLevelClose.onClick.AddListener(PassLevelClose);
        btnPassLevel.onClick.AddListener(PassLevelClick);
        btnPassLevelCost.onClick.AddListener(PassLevelCost);
        btnUnPassAdv.onClick.AddListener(UnPassLevelAdv);
        btnUnPassClose.onClick.AddListener(UnPassLevelClose);
        btnPauseChoseLevel.onClick.AddListener(ChoseLevelClick);
        btnPauseRestart.onClick.AddListener(RestartClick);
        btnPauseClose.onClick.AddListener(PauseCloseClick);
        btnWinNextLevel.onClick.AddListener(winNextLevel);
        btnWinRestart.onClick.AddListener(winRestart);
        btnFailRestart.onClick.AddListener(FailRestart);
        btnPassWR.onClick.AddListener(winRestart);
        btnPassWN.onClick.AddListener(winNextLevel);
        btnAddCoinAdv.onClick.AddListener(AddCoinAdv);
        btnAddCoinClose.onClick.AddListener(AddCoinClose);
        btnNoAdvClose.onClick.AddListener(NoAdvCloseClick);
    }
    // Update is called once per frame
    void Update()
    {
        // Runs only while the game panel is active, polling the back key and refreshing the HUD;
        // level is zero-based, so index 0 displays as 1.
        if (UIController.instance.GamePanel.activeSelf)
        {
            Back();
            txtCoin.text = gameController.instance.coin.ToString();
            txtLevel.text = (gameController.instance.level + 1).ToString();
            if (!btnPromptOver.gameObject.activeSelf)
            {
                btnPromptCost.gameObject.SetActive(true);
            }
        }
    }
    void NoAdvCloseClick()
    {
        NoAdvObj.SetActive(false);
    }
    /// <summary>
    /// Reloads the same level after a failure: it clears isFail, resumes time, drops the old level
    /// instance and resets the hint buttons so the hint must be bought again. It then instantiates
    /// Level/Level(n+1) under the level container, so level index 2 loads Level/Level3.
    /// </summary>
    void FailRestart()
    {
        gameController.instance.audClick.Play();
        gameController.instance.isFail = false;
        gameController.currentMode = GameMode.game;
        Time.timeScale = 1;
        Destroy(gameController.instance.levelPre.gameObject);
        btnPromptOver.gameObject.SetActive(false);
        btnPromptCost.gameObject.SetActive(true);
        failObj.SetActive(false);
        // levelPre is reassigned to the new instance, so later restarts destroy this one rather
        // than the old one.
        gameController.instance.levelPre = Instantiate(Resources.Load<GameObject>("Level/Level" + (gameController.instance.level + 1).ToString()), UIController.instance.level.transform);

    }
    /// <summary>
    /// Closes the win overlay, then either advances or leaves. In normal play it increments level
    /// and loads the next prefab; when isTest is set it returns to level select instead and leaves
    /// the level index unchanged. isTest is cleared in both cases.
    /// </summary>
    void winNextLevel()
    {
        gameController.instance.audClick.Play();
        Time.timeScale = 1;
        Destroy(gameController.instance.levelPre.gameObject);
        btnPromptOver.gameObject.SetActive(false);
        btnPromptCost.gameObject.SetActive(true);
        // Both the solved-level overlay and the paid-skip overlay route here, so whichever one is
        // showing gets hidden.
        if (winObj.activeSelf)
        {
            winObj.SetActive(false);
        }
        else
        {
            passWinObj.SetActive(false);
        }
        gameController.instance.isWin = false;

        if (!gameController.instance.isTest)
        {
            gameController.currentMode = GameMode.game;
            // The increment comes before the load, so level index 4 becomes 5 and then loads
            // Level/Level6.
            gameController.instance.level += 1;
            gameController.instance.levelPre = Instantiate(Resources.Load<GameObject>("Level/Level" + (gameController.instance.level + 1).ToString()), UIController.instance.level.transform);
        }
        else
        {
            UIController.instance.GamePanel.SetActive(false);
            UIController.instance.choseLevelPanel.SetActive(true);
        }
        gameController.instance.isTest = false;

    }
    /// <summary>
    /// Does the same teardown as winNextLevel, but reloads the current level index without
    /// advancing and without looking at isTest.
    /// </summary>
    void winRestart()
    {
        gameController.instance.audClick.Play();
        gameController.instance.isWin = false;
        Time.timeScale = 1;
        Destroy(gameController.instance.levelPre.gameObject);
        btnPromptOver.gameObject.SetActive(false);
        btnPromptCost.gameObject.SetActive(true);
        gameController.currentMode = GameMode.game;
        if (winObj.activeSelf)
        {
            winObj.SetActive(false);
        }
        else
        {
            passWinObj.SetActive(false);
        }
        gameController.instance.levelPre = Instantiate(Resources.Load<GameObject>("Level/Level" + (gameController.instance.level + 1).ToString()), UIController.instance.level.transform);

    }
    /// <summary>
    /// Leaves for level select. Clearing isFail, isWin and isTest, and the bought hint, here keeps
    /// old state out of the next level picked.
    /// </summary>
    void ChoseLevelClick()
    {
        gameController.instance.audClick.Play();
        gameController.instance.isFail = false;
        gameController.instance.isWin = false;
        gameController.currentMode = GameMode.menu;
        Time.timeScale = 1;
        PauseObj.SetActive(false);
        UIController.instance.GamePanel.SetActive(false);
        UIController.instance.choseLevelPanel.SetActive(true);
        Destroy(gameController.instance.levelPre);
        btnPromptOver.gameObject.SetActive(false);
        btnPromptCost.gameObject.SetActive(true);
        gameController.instance.isTest = false;
    }
    /// <summary>
    /// Only resumes time and hides the pause overlay; the level instance is kept and continues
    /// where it stopped.
    /// </summary>
    void PauseCloseClick()
    {
        gameController.instance.audClick.Play();
        Time.timeScale = 1;
        PauseObj.SetActive(false);
    }
    /// <summary>
    /// Restarts from the pause overlay: it clears both isFail and isWin, hides the pause overlay
    /// and reloads the current level the same way FailRestart does.
    /// </summary>
    void RestartClick()
    {
        gameController.instance.audClick.Play();
        gameController.instance.isFail = false;
        gameController.instance.isWin = false;
        gameController.currentMode = GameMode.game;
        Time.timeScale = 1;
        Destroy(gameController.instance.levelPre.gameObject);
        btnPromptOver.gameObject.SetActive(false);
        btnPromptCost.gameObject.SetActive(true);
        PauseObj.SetActive(false);
        gameController.instance.levelPre = Instantiate(Resources.Load<GameObject>("Level/Level" + (gameController.instance.level + 1).ToString()), UIController.instance.level.transform);
    }
    /// <summary>
    /// Opens the get-coins dialog and freezes time until AddCoinClose or AddCoinAdv resumes it.
    /// </summary>
    void AddCoinClick()
    {
        gameController.instance.audClick.Play();
        AddCoinObj.SetActive(true);
        Time.timeScale = 0;
    }
    void AddCoinClose()
    {
        Time.timeScale = 1;
        AddCoinObj.SetActive(false);
    }
    /// <summary>
    /// Shows a rewarded ad under the COINS placement if one is ready, otherwise the no-ad notice.
    /// Time is resumed either way, while the coin dialog itself stays open.
    /// </summary>
    void AddCoinAdv()
    {
        if (Polymer.PolyBaseApi.isRewardReady())
        {
            Polymer.PolyBaseApi.showRewardAd("COINS");
        }
        else
        {
            NoAdvObj.SetActive(true);
        }
        Time.timeScale = 1;
    }
    void UnPassLevelClose()
    {
        gameController.instance.audClick.Play();
        unPassLevelObj.SetActive(false);
        Time.timeScale = 1;
    }
    /// <summary>
    /// The ad path for a player who cannot afford a skip, using the SIPK placement. It leaves time
    /// scale and the dialog as they are, so UnPassLevelClose is what resumes time.
    /// </summary>
    void UnPassLevelAdv()
    {
        gameController.instance.audClick.Play();
        if (Polymer.PolyBaseApi.isRewardReady())
        {
            Polymer.PolyBaseApi.showRewardAd("SIPK");
        }
        else
        {
            NoAdvObj.SetActive(true);
        }
    }
    /// <summary>
    /// Pays 15 coins to skip: it saves the new coin total, marks the current level as opened both
    /// in PlayerPrefs and on its level-select button, switches the mode to menu and shows the
    /// skip-win overlay. It charges without checking the balance, since PassLevelClick opens
    /// PassLevelObj only at 15 or more coins; for example, 40 coins become 25.
    /// </summary>
    void PassLevelCost()
    {
        gameController.instance.audClick.Play();
        gameController.instance.coin -= 15;
        PlayerPrefs.SetInt(memoryMessage.COIN, gameController.instance.coin);
        btnPromptOver.gameObject.SetActive(false);
        PassLevelObj.SetActive(false);
        // The button index is the zero-based level while the sprite path uses the 1-based number,
        // so level index 3 gets levelPic/open/4.
        UIController.instance.choselevel.btnLevel[gameController.instance.level].GetComponent<Image>().sprite = Resources.Load<Sprite>("levelPic/open/" + (gameController.instance.level + 1).ToString());
        // The key is memoryMessage.LEVEL followed by the zero-based index, and the stored value is
        // 1.
        PlayerPrefs.SetInt(memoryMessage.LEVEL + gameController.instance.level.ToString(), 1);
        gameController.currentMode = GameMode.menu;
        UIController.instance.gm.passWinObj.SetActive(true);
        Time.timeScale = 1;
    }
    /// <summary>
    /// Freezes time and opens the skip dialog when coin is at least 15 (exactly 15 qualifies);
    /// otherwise it opens the cannot-afford dialog.
    /// </summary>
    void PassLevelClick()
    {
        gameController.instance.audClick.Play();
        Time.timeScale = 0;
        if (gameController.instance.coin >= 15)
        {
            PassLevelObj.SetActive(true);
            PlayerPrefs.SetInt(memoryMessage.COIN, gameController.instance.coin);
        }
        else
        {
            unPassLevelObj.SetActive(true);
        }
    }


    void PassLevelClose()
    {
        gameController.instance.audClick.Play();
        PassLevelObj.SetActive(false);
        Time.timeScale = 1;
    }
    /// <summary>
    /// Opens the hint dialog when the player has at least 10 coins or has already bought this
    /// level's hint, so a bought hint can be reread for free; otherwise it opens the ad
    /// alternative. Time is frozen in both cases.
    /// </summary>
    void PromptClick()
    {
        gameController.instance.audClick.Play();
        if (gameController.instance.coin >= 10 || btnPromptOver.gameObject.activeSelf)
        {
            promptObj.SetActive(true);
        }
        else
        {
            UnPromptObj.SetActive(true);
        }
        Time.timeScale = 0;
    }
    /// <summary>
    /// Charges 10 coins, so 23 becomes 13, then swaps the cost button for the Over button so later
    /// views are free. It saves the coins and fills in the hint for the current level index.
    /// </summary>
    void PromptCost()
    {
        gameController.instance.audClick.Play();
        Time.timeScale = 1;
        gameController.instance.coin -= 10;
        btnPromptCost.gameObject.SetActive(false);
        btnPromptOver.gameObject.SetActive(true);
        PlayerPrefs.SetInt(memoryMessage.COIN, gameController.instance.coin);
        PromptText(gameController.instance.level);
    }
    /// <summary>
    /// For the four image-hint levels, hides the picture and re-shows txtPrompt, undoing what
    /// PromptText did so that a later text hint is visible; it then hides the dialog and resumes
    /// time.
    /// </summary>
    void PromptClose()
    {
        gameController.instance.audClick.Play();
        Time.timeScale = 1;
        if (gameController.instance.level == 6)
        {
            imgLevel7.gameObject.SetActive(false);
            txtPrompt.gameObject.SetActive(true);
        }
        else if (gameController.instance.level == 12)
        {
            imgLevel13.gameObject.SetActive(false);
            txtPrompt.gameObject.SetActive(true);
        }
        else if (gameController.instance.level == 17)
        {
            imgLevel18.gameObject.SetActive(false);
            txtPrompt.gameObject.SetActive(true);
        }
        else if (gameController.instance.level == 19)
        {
            imgLevel20.gameObject.SetActive(false);
            txtPrompt.gameObject.SetActive(true);
        }
        promptObj.SetActive(false);
    }
    void UnPromptClose()
    {
        gameController.instance.audClick.Play();
        UnPromptObj.SetActive(false);
        Time.timeScale = 1;
    }
    /// <summary>
    /// The ad path for a hint, using the TIP placement; it shows the no-ad notice when no ad is
    /// ready.
    /// </summary>
    void UnPromptClick()
    {
        gameController.instance.audClick.Play();
        if (Polymer.PolyBaseApi.isRewardReady())
        {
            Polymer.PolyBaseApi.showRewardAd("TIP");
        }
        else
        {
            NoAdvObj.SetActive(true);
        }
    }
    void PauseClick()
    {
        gameController.instance.audClick.Play();
        Time.timeScale = 0;
        PauseObj.SetActive(true);
    }
    /// <summary>
    /// Sets the hint for a zero-based level index: most indices set the txtPrompt text, while 6,
    /// 12, 17 and 19 show an image and hide the text instead. Indices outside 0 to 27 change
    /// nothing.
    /// </summary>
    public void PromptText(int i)
    {
        switch (i)
        {
            case 0:
                txtPrompt.text = "想办法喊来王太医";
                break;
            case 1:
                txtPrompt.text = "这娃想听摇篮曲了";
                break;
            case 2:
                txtPrompt.text = "让娃儿他爹踩到香蕉皮";
                break;
            case 3:
                txtPrompt.text = "得找个东西爬上去";
                break;
            case 4:
                txtPrompt.text = "想象别的地方，不要被眼睛欺骗了";
                break;
            case 5:
                txtPrompt.text = "对错对";
                break;
            case 6:
                imgLevel7.gameObject.SetActive(true);
                txtPrompt.gameObject.SetActive(false);
                break;
            case 7:
                txtPrompt.text = "窗帘后会不会藏着东西呢";
                break;
            case 8:
                txtPrompt.text = "按住温度计";
                break;
            case 9:
                txtPrompt.text = "拿本书掩盖一下";
                break;
            case 10:
                txtPrompt.text = "彩虹桥";
                break;
            case 11:
                txtPrompt.text = "用钉子扎破山贼的气球";
                break;
            case 12:
                imgLevel13.gameObject.SetActive(true);
                txtPrompt.gameObject.SetActive(false);
                break;
            case 13:
                txtPrompt.text = "题目里的左右是可以替换的";
                break;
            case 14:
                txtPrompt.text = "看清楚哪个才是第六面鼓哦";
                break;
            case 15:
                txtPrompt.text = "按住屏幕控制声音的高低";
                break;
            case 16:
                txtPrompt.text = "晃动手机 掀起裙摆";
                break;
            case 17:
                imgLevel18.gameObject.SetActive(true);
                txtPrompt.gameObject.SetActive(false);
                break;
            case 18:
                txtPrompt.text = "拿钥匙！";
                break;
            case 19:
                imgLevel20.gameObject.SetActive(true);
                txtPrompt.gameObject.SetActive(false);
                break;
            case 20:
                txtPrompt.text = "华佗 《黄帝内经》 麝香";
                break;
            case 21:
                txtPrompt.text = "是给皇后把脉哟";
                break;
            case 22:
                txtPrompt.text = "不要被闪电击中哦";
                break;
            case 23:
                txtPrompt.text = "把药倒进厕所";
                break;
            case 24:
                txtPrompt.text = "引开杨永信，给侍卫点好处";
                break;
            case 25:
                txtPrompt.text = "鸟经过相机时按下快门";
                break;
            case 26:
                txtPrompt.text = "理发师不能给自己做造型哦";
                break;
            case 27:
                txtPrompt.text = "用火点燃烟花";
                break;
        }
    }
    /// <summary>
    /// Sets the win message for a zero-based level index from 0 to 27; any other index leaves
    /// txtWin as it was.
    /// </summary>
    public void WinText(int i)
    {
        switch (i)
        {
            case 0:
                txtWin.text = "娃他爹：我出差一年媳妇给我生了个娃，真好！";
                break;
            case 1:
                txtWin.text = "听了摇篮曲才乖乖睡觉";
                break;
            case 2:
                txtWin.text = "耶！我的娃儿不用喝毒奶粉了";
                break;
            case 3:
                txtWin.text = "欧耶，吃到鸡腿了";
                break;
            case 4:
                txtWin.text = "先生好手速！";
                break;
            case 5:
                txtWin.text = "我这么聪明，一定能进学院读书！";
                break;
            case 6:
                txtWin.text = "成功通过考核！";
                break;
            case 7:
                txtWin.text = "真聪明！";
                break;
            case 8:
                txtWin.text = "呀，发高烧了";
                break;
            case 9:
                txtWin.text = "还好躲过一劫";
                break;
            case 10:
                txtWin.text = "进京咯";
                break;
            case 11:
                txtWin.text = "打倒山贼了";
                break;
            case 12:
                txtWin.text = "终于到京城咯！";
                break;
            case 13:
                txtWin.text = "perfect！";
                break;
            case 14:
                txtWin.text = "不要被迷惑啦";
                break;
            case 15:
                txtWin.text = "俺还蛮有音乐天赋的";
                break;
            case 16:
                txtWin.text = "谢谢你啊,小姐姐怎么称呼\r\n我叫半月";
                break;
            case 17:
                txtWin.text = "终于逃出来了，好险";
                break;
            case 18:
                txtWin.text = "总算躲过一劫！";
                break;
            case 19:
                txtWin.text = "咋当太医还考数学呢";
                break;
            case 20:
                txtWin.text = "So easy";
                break;
            case 21:
                txtWin.text = "哎呀妈呀，半月居然是皇后！";
                break;
            case 22:
                txtWin.text = "杨太医：啊 没电了";
                break;
            case 23:
                txtWin.text = "我可不能加害半月皇后啊";
                break;
            case 24:
                txtWin.text = "找半月玩去咯";
                break;
            case 25:
                txtWin.text = "太医还得会拍照啊";
                break;
            case 26:
                txtWin.text = "理发师不能给自己做造型，所以选发型乱，店里干净整洁的";
                break;
            case 27:
                txtWin.text = "谢谢你喜欢我们的游戏";
                break;
        }
    }
    /// <summary>
    /// Calls the base handler first; then on Android, pressing Escape this frame freezes time and
    /// opens the pause overlay. Pressing it again while paused keeps the overlay open rather than
    /// closing it.
    /// </summary>
    public override void Back()
    {
        base.Back();   
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Time.timeScale = 0;
                if (!PauseObj.activeSelf)
                {
                    PauseObj.SetActive(true);
                }
            }
        }
    }
}
