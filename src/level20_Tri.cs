/*
 * When a Tri-tagged piece leaves this slot while nothing is dragged and the slot is empty, places
 * a copy here, raises count and records the piece's index in list.
 */
using UnityEngine;

public class level20_Tri : MonoBehaviour
{
    public int index;
    public level20 level;
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Tri" && level.imgM[index] ==null && !gameController.instance.isCatch) {
            level.imgM[index] = Instantiate(other.gameObject, transform.position, transform.rotation, level.transform);
            level.count++;
            level.list[index] = other.GetComponent<level20_Touch>().index;
           
        }
    }
}
