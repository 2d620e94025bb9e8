/*
 * Shows a panel with a single close button; closing it, or pressing Escape on Android while it is
 * active, hides it and reactivates the menu panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class producerPanel : BasePanel
{
    public Button btnClose;
    private void Awake()
    {
        btnClose.onClick.AddListener(CloseClick);
    }
    // Update is called once per frame
    void Update()
    {
        if (UIController.instance.producerPanel.activeSelf)
        {
            Back();
        }
    }
    void CloseClick()
    {
        gameController.instance.audClick.Play();
        UIController.instance.producerPanel.SetActive(false);
        UIController.instance.menuPanel.SetActive(true);
    }
    /// <summary>
    /// Matches CloseClick except that it plays no click sound.
    /// </summary>
    public override void Back()
    {
        base.Back();
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                UIController.instance.producerPanel.SetActive(false);
                UIController.instance.menuPanel.SetActive(true);
            }
        }
    }
}
