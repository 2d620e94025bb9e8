/*
 * Turns pointer input on this object into level12's isClick flag: pressing sets it, and either
 * releasing or leaving the object clears it, so dragging off the object stops the wind.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class level12_Catch : MonoBehaviour, IPointerDownHandler, IPointerUpHandler,IPointerExitHandler
{
    public level12 level;
    void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
    {
        level.isClick = true;
    }

    void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
    {
        level.isClick = false;
    }

    void IPointerUpHandler.OnPointerUp(PointerEventData eventData)
    {
        level.isClick = false;
    }

}
