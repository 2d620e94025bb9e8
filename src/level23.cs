/*
 * Runs a timed dodging round. Every five seconds of play it spawns two lights at two of the three
 * upper positions, following a fixed list of five patterns. After the last pattern's interval it
 * declares a win. The player moves between three lower slots with three buttons. The side slots
 * can be reached only from the middle, so crossing from one side to the other needs the middle
 * button first. What happens to each light is decided by level23_light when it touches tagged
 * colliders.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class level23 : MonoBehaviour
{
    public Transform[] posUp;
    public Transform[] posDown;

    public int index;
    public float timer;

    private GameObject lightPre;

    public Button btnTaiA;
    public Button btnTaiB;
    public Button btnTaiC;

    public int playerPos;
    public GameObject player;

    private void Awake()
    {
        lightPre = Resources.Load<GameObject>("other/level23_Light");

        // Starting at 4 rather than 0 makes the first pattern appear about one second after play
        // begins, because spawning happens once timer reaches 5.
        timer = 4;
        index = 0;
        playerPos = 1;

        btnTaiA.onClick.AddListener(TaiAClick);
        btnTaiB.onClick.AddListener(TaiBClick);
        btnTaiC.onClick.AddListener(TaiCClick);
    }

    private void Update()
    {
        if (!gameController.instance.isWin && !gameController.instance.isFail)
        {
            if (timer >= 5)
            {
                // index picks the pattern, and each case names the two upper positions that get a
                // light, leaving the third free. Case 5 is reached after five spawn rounds, about
                // 1 + 5×5 = 26 seconds in, and ends the level as a win.
                switch (index)
                {
                    case 0:
                        Instantiate(lightPre, posUp[1].transform.position,Quaternion.identity,transform);
                        Instantiate(lightPre, posUp[2].transform.position, Quaternion.identity, transform);
                        break;
                    case 1:
                        Instantiate(lightPre, posUp[1].transform.position, Quaternion.identity, transform);
                        Instantiate(lightPre, posUp[0].transform.position, Quaternion.identity, transform);
                        break;
                    case 2:
                        Instantiate(lightPre, posUp[1].transform.position, Quaternion.identity, transform);
                        Instantiate(lightPre, posUp[2].transform.position, Quaternion.identity, transform);
                        break;
                    case 3:
                        Instantiate(lightPre, posUp[0].transform.position, Quaternion.identity, transform);
                        Instantiate(lightPre, posUp[2].transform.position, Quaternion.identity, transform);
                        break;
                    case 4:
                        Instantiate(lightPre, posUp[1].transform.position, Quaternion.identity, transform);
                        Instantiate(lightPre, posUp[0].transform.position, Quaternion.identity, transform);
                        break;
                    case 5:
                        gameController.instance.isWin = true;
                        break;
                }
                // index keeps rising past 5, where no case matches, but by then isWin stops Update
                // from reaching this point.
                index++;
                timer = 0;
            }
            else
            {
                timer += Time.deltaTime;
            }
        }
    }

    void TaiAClick()
    {
        // Moving to a side slot is allowed only from the middle slot (1).
        if(playerPos == 1)
        {
            playerPos = 0;
            player.transform.position = posDown[0].transform.position;
        }
    }

    private void TaiBClick()
    {
        // The middle button has no guard, so it always returns the player to slot 1.
        playerPos = 1;
        player.transform.position = posDown[1].transform.position;
    }

    private void TaiCClick()
    {
        if(playerPos == 1)
        {
            playerPos = 2;
            player.transform.position = posDown[2].transform.position;
        }
    }
}
