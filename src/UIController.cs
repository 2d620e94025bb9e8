using UnityEngine;
/// <summary>
/// Holds the screens' panels, so that each panel can hide itself and show another.
/// </summary>
public class UIController : MonoBehaviour
{
    public static UIController instance;
    public GameObject menuPanel;
    public GameObject choseLevelPanel;
    public GameObject moreGamePanel;
    public GameObject producerPanel;
    public GameObject GamePanel;
    // The parent that the level prefabs load under.
    public GameObject level;
    public choseLevelPanel choselevel;
    public gamePanel gm;
    void Awake()
    {
        instance = this;
    }
}
