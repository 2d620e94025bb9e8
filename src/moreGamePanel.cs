/*
 * Shows a set of buttons that each open an external page in the system browser, plus a close
 * button. Closing the panel, or pressing Escape on Android while it is active, hides this panel
 * and shows the menu panel again. Back is polled from Update only while the panel is active.
 */
using UnityEngine;
using UnityEngine.UI;
public class moreGamePanel : BasePanel
{
    public Button btnDO;
    public Button btnDT;
    public Button btnJ;
    public Button btnB;
    public Button btnClose;
    private void Awake()
    {
        btnDO.onClick.AddListener(MoreGameDOClick);
        btnDT.onClick.AddListener(MoreGameDTClick);
        btnJ.onClick.AddListener(MoreGameJClick);
        btnB.onClick.AddListener(MoreGameBClick);
        btnClose.onClick.AddListener(CloseClick);
    }
    // Update is called once per frame
    void Update()
    {
        if (UIController.instance.moreGamePanel.activeSelf)
        {
            Back();
        }
    }



    /// <summary>
    /// Each of these buttons opens a fixed external page and changes no game state.
    /// </summary>
    void MoreGameDOClick()
    {
        Application.OpenURL("https://www.taptap.com/app/77058");
    }
    void MoreGameDTClick()
    {
        Application.OpenURL("https://www.taptap.com/app/135869");
    }
    void MoreGameJClick()
    {
        Application.OpenURL("https://www.taptap.com/app/130634");
    }
    void MoreGameBClick()
    {
        Application.OpenURL("https://www.taptap.com/app/138313");
    }
    void CloseClick()
    {
        gameController.instance.audClick.Play();
        UIController.instance.moreGamePanel.SetActive(false);
        UIController.instance.menuPanel.SetActive(true);
    }
    /// <summary>
    /// On Android, Escape returns to the menu the same way CloseClick does, except that no click
    /// sound plays.
    /// </summary>
    public override void Back()
    {
        base.Back();
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                UIController.instance.moreGamePanel.SetActive(false);
                UIController.instance.menuPanel.SetActive(true);
            }
        }
    }
}
