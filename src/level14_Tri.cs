/*
 * Accepts a drop when a Tri-tagged piece leaves this trigger while nothing is dragged and the
 * piece's index matches this slot's. It then hides both drag objects, enables both images and sets
 * level14's isRight.
 */
using UnityEngine;
using UnityEngine.UI;

public class level14_Tri : MonoBehaviour
{
    public level14 level;
    public int index;
    public GameObject[] drag;
    public GameObject[] img;
    private void OnTriggerExit2D(Collider2D other)
    {
        if(other.tag == "Tri" && !gameController.instance.isCatch && other.GetComponent<level14_Catch>().index == index)
        {
            drag[0].SetActive(false);
            drag[1].SetActive(false);
            img[0].GetComponent<Image>().enabled = true;
            img[1].GetComponent<Image>().enabled = true;
            level.isRight = true;
        }
    }
}
