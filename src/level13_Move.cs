/*
 * While the mouse button is held and the level is not won, moves a 2D rigidbody in the direction
 * the pointer has moved. Direction is judged against where the press began, not the previous
 * frame. On each axis where the pointer sits past the start point, the body keeps stepping one
 * unit per frame.
 */
using UnityEngine;

public class level13_Move : MonoBehaviour
{
    private Vector3 startPos;
    private Rigidbody2D body;
    private Vector2 movePos;
    private void Awake()
    {
        body = GetComponent<Rigidbody2D>();
        
    }
    private void Update()
    {
        if (!gameController.instance.isWin) {
            if (Input.GetMouseButtonDown(0))
            {
                // Mass is low while dragging and set to 999 on release, so collisions move the
                // body far less once it is let go.
                body.mass = 1;
                startPos = Input.mousePosition;
                // Seeding movePos here means an axis whose pointer offset is zero keeps its last
                // target value rather than zero.
                movePos = transform.position;
                
            }
            if (Input.GetMouseButton(0))
            {
                if (Input.mousePosition.x > startPos.x)
                {
                    movePos.x = transform.position.x + 1;
                }
                else if (Input.mousePosition.x < startPos.x)
                {
                    movePos.x = transform.position.x - 1;
                }
                if (Input.mousePosition.y > startPos.y)
                {
                    movePos.y = transform.position.y + 1;
                }
                else if (Input.mousePosition.y < startPos.y)
                {
                    movePos.y = transform.position.y - 1;
                }
                body.MovePosition(movePos);
            }
            if (Input.GetMouseButtonUp(0))
            {
                body.mass = 999;
                startPos = Vector3.zero;
            }
        }

    }
}
