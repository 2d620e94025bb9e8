/*
 * Once level24_Catch sets isOver, this pulls the player toward the closed door every frame. Within
 * 20 units it swaps the door images to open, and within 5 units it hides the player and wins.
 */
using UnityEngine;


public class level24 : MonoBehaviour
{
    public bool isOver;

    public GameObject player;
    public GameObject imgCloseDoor;
    public GameObject imgOpenDoor;

    private void Awake()
    {
        isOver = false;
    }

    private void Update()
    {
        if (!gameController.instance.isWin && !gameController.instance.isFail && isOver)
        {
            if (Vector3.Distance(player.transform.position, imgCloseDoor.transform.position) <= 20)
            {
                imgCloseDoor.SetActive(false);
                imgOpenDoor.SetActive(true);

                if(Vector3.Distance(player.transform.position, imgCloseDoor.transform.position) <= 5)
                {
                    player.SetActive(false);
                    gameController.instance.isWin = true;
                }
            }

            if (player.activeSelf)
            {
                // A Lerp factor of deltaTime*0.5 closes a fixed fraction of the remaining gap each
                // frame, so the approach slows near the door; at 60 fps that is about 0.8% per
                // frame.
                player.transform.position = Vector3.Lerp(player.transform.position, imgCloseDoor.transform.position, Time.deltaTime * 0.5f);
            }
        }
    }
}
