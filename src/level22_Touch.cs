/*
 * When a press that began on this object is released while level22_tri reports the pointer over
 * its area, hides the cat, enables the true image and starts level22's win delay. The press itself
 * only logs.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class level22_Touch : MonoBehaviour,IPointerDownHandler,IPointerUpHandler
{
    public level22 level;
    bool isWin;

    void Awake()
    {
        isWin = false;
    }

    void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
    {
        Debug.Log(1);
    }

    void IPointerUpHandler.OnPointerUp(PointerEventData eventData)
    {
        if (level.isEnter)
        {
            level.imgCat.gameObject.SetActive(false);
            level.imgTure.GetComponent<Image>().enabled = true;
            level.isWin = true;
        }
    }
}
