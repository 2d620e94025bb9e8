/*
 * Lets a UI piece be dragged: a press sets isMoved and the shared isCatch, Update pins the piece
 * to the mouse while both hold, and release clears them. Release also snaps the piece back to its
 * Awake position, and that move out of a trigger is how level19_Tri sees a drop.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class level19_Catch : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{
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
        transform.position = startPos;
    }
}
