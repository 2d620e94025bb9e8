/*
 * Makes an object draggable. While pressed it follows the mouse, otherwise it sits at its start
 * position, and the shared isCatch flag marks a drag in progress. Touching a NoTri-tagged collider
 * starts the level24 door sequence and swaps two pairs of images.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class level24_Catch : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private bool isMoved;

    private Vector3 startPos;

    public GameObject[] imga;
    public GameObject[] imgb;

    public level24 level;

    private void Awake()
    {
        startPos = transform.position;
        isMoved = false;
    }

    private void Update()
    {
        if (gameController.instance.isCatch && isMoved)
        {
            // Screen pixel coordinates are written straight into the world position, which lines
            // up only on a screen-space overlay canvas.
            transform.position = Input.mousePosition;
        }
        else
        {
            transform.position = startPos;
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
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "NoTri")
        {
            level.isOver = true;

            imga[0].SetActive(false);
            imga[1].SetActive(false);

            imgb[0].SetActive(true);
            imgb[1].SetActive(true);
        }
    }
}
