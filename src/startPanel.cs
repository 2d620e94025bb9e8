/*
 * Waits three seconds of scaled time from Awake, then destroys its own object and shows the menu
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class startPanel : MonoBehaviour
{
    float t;
    void Awake()
    {
        t = 0;
    }
    // Update is called once per frame
    void Update()
    {
        t += Time.deltaTime;
        if (t >= 3)
        {
            Destroy(gameObject);
            UIController.instance.menuPanel.SetActive(true);
        }
    }
}
