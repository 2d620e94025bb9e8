/*
 * After one second of play this hides two speech objects and moves this object by speed each
 * frame, left in portrait orientation and right otherwise. It stops on failure, and on a win it
 * rotates toward 90 degrees about z.
 */
using UnityEngine;


public class level3_move : MonoBehaviour
{
    public float speed;

    public GameObject[] say;

    private float timer;

    private void Awake()
    {
      timer = 0;
    }

    private void Update()
    {
        if (!gameController.instance.isWin)
        {
            if (!gameController.instance.isFail)
            {
                if (timer <= 1)
                {
                    timer += Time.deltaTime;
                }
                else
                {
                    say[0].SetActive(false);
                    say[1].SetActive(false);

                    if (Screen.orientation == ScreenOrientation.Portrait)
                    {
                        transform.Translate(Vector3.left * speed);
                    }
                    else
                    {
                        transform.Translate(Vector3.right * speed);
                    }
                }
            }
        }
        else
        {
            // A Lerp factor of deltaTime eases toward the angle rather than reaching it in a fixed
            // time.
            transform.eulerAngles = Vector3.Lerp(transform.eulerAngles, Vector3.forward * 90, Time.deltaTime);
        }
    }
}
