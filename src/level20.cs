/*
 * Once count reaches 5, checks the five slot values: the sequence 1, 4, 3, 1, 1 wins and any other
 * fails. The check repeats every frame while count stays 5. The clear button resets count, zeroes
 * list and destroys the placed copies.
 */
using UnityEngine;
using UnityEngine.UI;
public class level20 : MonoBehaviour
{
    public GameObject[] imgM;
    public Button btnClear;
    public int count;
    public int[] list;
    void Awake()
    {
        count = 0;
        btnClear.onClick.AddListener(ClearClick);
    }
    void Update()
    {
        if (count == 5) {
            if (list[0] == 1 &&
                 list[1] == 4 &&
                 list[2] == 3 &&
                 list[3] == 1 &&
                 list[4] == 1)
            {
                gameController.instance.isWin = true;
            }
            else {
                gameController.instance.isFail = true;
            }
        }
    }
    void ClearClick() {
        count = 0;
        for (int i = 0; i < 5; i++)
        {
            list[i] = 0;
            if (imgM[i] != null) {
                Destroy(imgM[i].gameObject);
            }
        }
       
    }
}
