/*
 * Tracks whether the pointer is over this object, setting level22's isEnter on enter and clearing
 * it on exit; level22_Touch reads the flag on release.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class level22_tri : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler
{
    public level22 level;
    void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
    {
        level.isEnter = true;
    }

    void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
    {
        level.isEnter = false;
    }

}
