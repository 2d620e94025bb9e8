/*
 * Lets a UI piece be dragged: a press sets isMoved and the shared isCatch, Update pins the piece
 * to the mouse while both hold, and release clears them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class level2_catchThing : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{
    private Vector3 startPos;
    private bool isMoved;
    public Transform Coin;
    void Awake()
    {
        isMoved = false;
        startPos = transform.position;
    }
    void Update()
    {
        if ( gameController.instance.isCatch && isMoved)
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
            // Snapping back after isCatch is cleared moves the piece out of any area it was
            // dropped on, so level2_intoArea treats that exit as a drop.
            transform.position = startPos;
        
    }
}
