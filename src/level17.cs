/*
 * Switches every flying image on and its non-flying twin off once the device's sideways tilt
 * (acceleration x) passes ±0.5. The wallet button wins whenever clicked.
 */
using UnityEngine;
using UnityEngine.UI;
public class level17 : MonoBehaviour
{
    public Button btnWallet;
    public Image[] imgNoFly;
    public Image[] imgFly;
    float gravity;
    void Awake()
    {
        gravity = 0;
        btnWallet.onClick.AddListener(WalletClick);
    }
    void Update()
    {
        gravity = Input.acceleration.x;
        if (gravity < -0.5f || gravity > 0.5f) {
            // imgNoFly is indexed by imgFly's length, so it must be at least as long.
            for (int i = 0; i < imgFly.Length; i++)
            {
                imgFly[i].gameObject.SetActive(true);
                imgNoFly[i].gameObject.SetActive(false);
            }
        }
    }
    void WalletClick() {
        gameController.instance.isWin = true;
    }
}
