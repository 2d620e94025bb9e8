/*
 * On release, resolves a swipe on the cube chosen by level18_Slider. The dominant swipe axis is
 * compared with the cube's isHor setting, and a matching swipe pushes the cube with a force of 500
 * in that direction. Equal offsets on both axes, or a swipe across the cube's axis, push nothing.
 * The selection is then cleared for the next press.
 */
using UnityEngine;

public class level18 : MonoBehaviour
{
    public GameObject currentCube;
    public Vector3 oneTouch;
    public GameObject[] cube;
    private void Update()
    {
        
        if (Input.GetMouseButtonUp(0) && currentCube != null)
        {
            // The slider set every cube to 999 on press, so lightening only the chosen cube lets
            // it move while the others barely yield.
            currentCube.GetComponent<Rigidbody2D>().mass = 0.1f;
            // E.g. a release 80 px right and 20 px up from the press counts as horizontal, so only
            // a horizontal cube moves, and it moves right.
            if (Mathf.Abs(Input.mousePosition.x - oneTouch.x)> Mathf.Abs(Input.mousePosition.y - oneTouch.y))
            {
                if (currentCube.GetComponent<level18_Slider>().isHor)
                {
                    if (Input.mousePosition.x - oneTouch.x > 0)
                    {
                        currentCube.GetComponent<Rigidbody2D>().AddForce(Vector3.right * 500);
                    }
                    else if (Input.mousePosition.x - oneTouch.x < 0) {
                        currentCube.GetComponent<Rigidbody2D>().AddForce(Vector3.left * 500);
                    }
                }
            }
            else if (Mathf.Abs(Input.mousePosition.x - oneTouch.x) < Mathf.Abs(Input.mousePosition.y - oneTouch.y))
            {
                if (!currentCube.GetComponent<level18_Slider>().isHor)
                {
                    if (Input.mousePosition.y - oneTouch.y > 0)
                    {
                        currentCube.GetComponent<Rigidbody2D>().AddForce(Vector3.up * 500);
                    }
                    else if (Input.mousePosition.y - oneTouch.y < 0)
                    {
                        Debug.Log(124);
                        currentCube.GetComponent<Rigidbody2D>().AddForce(Vector3.down * 500);
                    }
                }
            }
            currentCube = null;
        }
    }
}
