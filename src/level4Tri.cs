/*
 * When a Tri-tagged object exits with no drag active, it counts as a drop: the object is hidden
 * and reachObj[0] is revealed. The second such drop reveals reachObj[1] and moves level4 into its
 * winning state. A NoTri object exiting is pulled back to this zone and sets the failing state.
 */
using UnityEngine;


public class level4Tri : MonoBehaviour
{
    public GameObject[] reachObj;

    public level4 f;


    private void OnTriggerExit2D(Collider2D other)
    {
        if(other.tag == "Tri")
        {
            if (!gameController.instance.isCatch)
            {
                other.gameObject.SetActive(false);

                // reachObj[0] already being active marks the second drop.
                if (!reachObj[0].activeSelf)
                {
                    reachObj[0].gameObject.SetActive(true);
                }
                else
                {
                    reachObj[1].gameObject.SetActive(true);
                    f.index = 3;
                }
            }
        }
        else if (other.tag == "NoTri")
        {
            other.transform.position = transform.position;
            f.index = 2;
        }
    }
}
