/*
 * Picks this cube for level18 on press, but only when no cube is chosen. Every cube's mass becomes
 * 999 and the press position is stored as the swipe start.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class level18_Slider : MonoBehaviour, IPointerDownHandler
{
    public level18 level;
    public bool isHor;
    void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
    {
        if (level.currentCube == null)
        {
            for (int i = 0; i < level.cube.Length; i++)
            {
                level.cube[i].GetComponent<Rigidbody2D>().mass = 999;
            }
            level.oneTouch = Input.mousePosition;
            level.currentCube = gameObject;
        }
    }
}
