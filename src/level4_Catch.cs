/*
 * Drag handle that follows the mouse while pressed, flags isCatch for the drop zones, and on
 * release clears the flag and jumps back to its start.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class level4_Catch : MonoBehaviour, IPointerUpHandler,IPointerDownHandler
{
    private Vector3 startPos;
    private bool isMoved;

    private void Awake()
    {
        isMoved = false;

        startPos = transform.position;
    }

    private void Update()
    {
        if (isMoved)
        {
            transform.position = Input.mousePosition;
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        isMoved = true;

        gameController.instance.isCatch = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isMoved = false;

        gameController.instance.isCatch = false;

        // The jump back after clearing isCatch produces the trigger exit that level4Tri counts as
        // a drop.
        transform.position = startPos;
    }
}
