/*
 * Swings imgDrum along arcs between consecutive pos points, moving to the next pair every second
 * and cycling index from 1 to 6. Clicking any drum button fails the level and clicking btnTrue
 * wins it, each only while no result is set.
 */
using UnityEngine;
using UnityEngine.UI;
public class level15 : MonoBehaviour
{
    public Transform[] pos;
    public int index;
    public Button[] btnDrum;
    Vector3 center;
    float timer;
    public GameObject imgDrum;
    public Button btnTrue;
    float deltaT;

    private void Awake()
    {
        for (int i = 0; i < btnDrum.Length; i++)
        {
            btnDrum[i].onClick.AddListener(DrumClick);
        }
        btnTrue.onClick.AddListener(TrueClick);
        timer = 0;
        index = 1;
        deltaT = 0;
        // center sits midway between the pair and 2 units lower; slerping offsets from it makes
        // the drum follow a curve around that point rather than a straight line.
        center = (pos[index].transform.position + pos[index - 1].transform.position) * 0.5f;
        center -= Vector3.up * 2;
    }
    private void Update()
    {
            timer += Time.deltaTime;
            if (timer >= 1)
            {
                // index runs 1..6 and pos[index] is read, so pos needs at least 7 entries; after 6
                // it wraps back to 1.
                if (index == 6)
                {
                    index = 1;
                }
                else
                {
                    index++;
                }
               
                center = (pos[index].transform.position + pos[index - 1].transform.position) * 0.5f;
                center -= Vector3.up * 2;
                timer = 0;
                deltaT = 0;
            }
            else {
                // deltaT grows at twice real time, so the slerp reaches 1 at 0.5 s and stays
                // clamped for the rest of the second. For index 5 and 6 the factor is doubled
                // again, so the drum arrives at 0.25 s.
                deltaT += Time.deltaTime * 2;
                if (index > 4)
                {
                    imgDrum.transform.position = Vector3.Slerp(pos[index-1].transform.position - center, pos[index].transform.position - center, deltaT*2);
                }
                else {
                    imgDrum.transform.position = Vector3.Slerp(pos[index - 1].transform.position - center, pos[index].transform.position - center, deltaT );
                }
              
                // Slerp works on offsets from center, so center is added back to get a world
                // position.
                imgDrum.transform.position += center;
            }
    }
    private void DrumClick()
    {
        if (!gameController.instance.isFail && !gameController.instance.isWin)
        {
            gameController.instance.isFail = true;
        }

    }
    private void TrueClick() {
        if (!gameController.instance.isFail && !gameController.instance.isWin)
        {
            gameController.instance.isWin = true;
        }
    }

}
