using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// The main menu. Each button hides this panel and shows exactly one other panel through
/// UIController.
/// </summary>
public class menuPanel : BasePanel
{
    public Button btnPlay;
    public Button btnProducer;
    public Button btnMoreGame;
    int hiddenFrame = -1;
    private void Awake()
    {
        btnPlay.onClick.AddListener(PlayClick);
        btnProducer.onClick.AddListener(ProducerClick);
        btnMoreGame.onClick.AddListener(MoreGameClick);
    }
    // Update is called once per frame
    void Update()
    {
        // Back is polled only while the menu is active, so Escape on other screens does not quit,
        // and not in the frame after it was hidden, so the Escape that brought it back does not.
        if (UIController.instance.menuPanel.activeSelf)
        {
            if (hiddenFrame < Time.frameCount - 1)
            {
                Back();
            }
        }
        else
        {
            hiddenFrame = Time.frameCount;
        }
    }
    void PlayClick()
    {
        gameController.instance.audClick.Play();
        UIController.instance.menuPanel.SetActive(false);
        UIController.instance.choseLevelPanel.SetActive(true);
    }
    void MoreGameClick()
    {
        gameController.instance.audClick.Play();
        UIController.instance.menuPanel.SetActive(false);
        UIController.instance.moreGamePanel.SetActive(true);
    }
    void ProducerClick()
    {
        gameController.instance.audClick.Play();
        UIController.instance.menuPanel.SetActive(false);
        UIController.instance.producerPanel.SetActive(true);
    }
    /// <summary>
    /// On the main menu the Android back key quits the app. On other platforms only base.Back runs.
    /// </summary>
    public override void Back()
    {
        base.Back();
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
            }
        }
    }
}
