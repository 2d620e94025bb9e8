/*
 * Lets a UI piece be dragged: a press sets isMoved and the shared isCatch, and Update pins the
 * piece to the mouse while both hold.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class level20_Touch : MonoBehaviour,IPointerDownHandler,IPointerUpHandler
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
        // Snapping back after isCatch is cleared moves the piece out of a slot, so level20_Tri's
        // exit check accepts the drop.
        transform.position = startPos;
    }
}
