/*
 * Drag handle: while pressed and isCatch is set it follows the mouse, and on release it clears
 * isCatch and jumps back to its start position.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class level25_Catch : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{
    private bool isMoved;

    private Vector3 startPos;

    private void Awake()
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

    public void OnPointerDown(PointerEventData eventData)
    {
        isMoved = true;

        gameController.instance.isCatch = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isMoved = false;

        gameController.instance.isCatch = false;

        // The jump back moves the object out of any trigger it was dropped on. level25_Tri reacts
        // to that exit because isCatch is already false by then.
        transform.position = startPos;
    }
}
