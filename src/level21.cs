/*
 * Runs a three-question quiz in which index holds the current question and each button is right
 * for exactly one question: B for 1, A for 2, C for 3. A right answer to question 1 or 2 shows its
 * tick, advances index and sets isOver. Update then waits about 1.5 seconds, loads the next
 * question's text and labels, and hides the ticks. A wrong answer shows a cross and fails, and a
 * right answer to question 3 wins. btnStart only reveals the panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class level21 : MonoBehaviour
{
    public Text txtQue;
    public Button btnA;
    public Button btnB;
    public Button btnC;
    public Image[] imgTrue;
    public Image[] imgWrong;
    public int index;
    bool isOver;
    float timer;
    public GameObject panel;
    public Button btnStart;
    void Awake()
    {
        isOver = false;
        index = 1;
        timer = 0;
        btnA.onClick.AddListener(AClick);
        btnB.onClick.AddListener(BClick);
        btnC.onClick.AddListener(CClick);
        btnStart.onClick.AddListener(StartClick);
    }
    void Update()
    {
        if (isOver) {
            if (timer <= 1.5f)
            {
                timer += Time.deltaTime;
            }
            else {
                timer = 0;
                isOver = false;
                // The click has already advanced index, so 2 and 3 here name the question to show
                // next.
                if (index == 2)
                {
                    txtQue.text = "2.针灸疗法最早见于哪本医书";
                    // Answer labels are read from a Text component on each button's own object.
                    btnA.GetComponent<Text>().text = "A.《黄帝内经》";
                    btnB.GetComponent<Text>().text = "B.《帝王世纪》";
                    btnC.GetComponent<Text>().text = "C.《灵枢经》";
                }
                else if (index == 3)
                {
                    txtQue.text = "3.哪种香料会导致孕妇流产";
                    btnA.GetComponent<Text>().text = "A.丁香";
                    btnB.GetComponent<Text>().text = "B.百合香";
                    btnC.GetComponent<Text>().text = "C.麝香";

                }
                for (int i = 0; i < imgTrue.Length; i++)
                {
                    imgTrue[i].gameObject.SetActive(false);
                }
            }
           
        }
    }
    void AClick() {
        // During the pause, index already names the next question, so a click is judged against
        // that one; e.g. after B on question 1, pressing A at once is accepted as the answer to
        // question 2.
        if (!gameController.instance.isFail && !gameController.instance.isWin)
        {
            if (index == 2)
            {
                isOver = true;
                imgTrue[0].gameObject.SetActive(true);
                index++;
            }
            else
            {
                imgWrong[0].gameObject.SetActive(true);
                gameController.instance.isFail = true;
            }
        }
    }
    void StartClick() {
        panel.SetActive(true);
    }
    void BClick() {
        if (!gameController.instance.isFail && !gameController.instance.isWin)
        {
            if (index == 1)
            {
                isOver = true;
                imgTrue[1].gameObject.SetActive(true);
                index++;
            }
            else
            {
                imgWrong[1].gameObject.SetActive(true);
                gameController.instance.isFail = true;
            }
        }
    }
    void CClick() {
        if (!gameController.instance.isFail && !gameController.instance.isWin)
        {
            if (index == 3)
            {

                gameController.instance.isWin = true;
                imgTrue[2].gameObject.SetActive(true);
                index++;
            }
            else
            {
                gameController.instance.isFail = true;
                imgWrong[2].gameObject.SetActive(true);
            }
        }
    }

}
