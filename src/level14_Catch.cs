/*
 * Lets a UI piece be dragged: a press sets isMoved and the shared isCatch, Update pins the piece
 * to the mouse, and release clears both.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class level14_Catch : MonoBehaviour,IPointerUpHandler,IPointerDownHandler
{
    public int index;
    private bool isMoved;
    private Vector3 startPos;
    void Awake()
    {
        isMoved = false;
        startPos = transform.position;
    }
    private void Update()
    {
        if (gameController.instance.isCatch && isMoved)
        {
            transform.position = Input.mousePosition;
        }
    }
    void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
    {
        isMoved = true;
        gameController.instance.isCatch = true;
    }

    void IPointerUpHandler.OnPointerUp(PointerEventData eventData)
    {
        isMoved = false;
        gameController.instance.isCatch = false;
        // Snapping back moves the piece out of any trigger it was dropped on; since isCatch is
        // already false, level14_Tri accepts that exit as a drop.
        transform.position = startPos;
    }
}
