/*
 * Pressing this object on level 1 spawns a coin from the Resources path other/level2_coin under
 * levelPre. The coin follows the mouse while the press is held, and on release it moves to this
 * object's Awake position. Each press spawns a new coin, and the earlier one is not removed here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class level2 : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{
    private Vector3 startPos;
    private bool isMoved;
    public GameObject Coin;
    void Awake()
    {
        isMoved = false;
        startPos = transform.position;
    }
    void Update()
    {
        // Following needs game mode, level 1, the shared isCatch flag and this object's own press,
        // so another dragger clearing isCatch also stops this one.
        if (gameController.currentMode == GameMode.game && gameController.instance.level == 1 && gameController.instance.isCatch && isMoved)
        {
            Coin.transform.position = Input.mousePosition;
        }
    }

    void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
    {
        if (gameController.instance.level == 1)
        {
            isMoved = true;
            gameController.instance.isCatch = true;
            Coin = Instantiate(Resources.Load<GameObject>("other/level2_coin"),transform.position,transform.rotation, gameController.instance.levelPre.transform);
        }

    }

    void IPointerUpHandler.OnPointerUp(PointerEventData eventData)
    {
        if (gameController.instance.level == 1)
        {
            isMoved = false;
            gameController.instance.isCatch = false;
            Coin.transform.position = startPos;
        }

    }

}
