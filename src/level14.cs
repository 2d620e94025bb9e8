/*
 * Runs a two-second verdict after the ball button is clicked. The click pushes the ball right if
 * isRight is set by level14_Tri, or left otherwise. Once t reaches 2, the same flag decides win or
 * fail.
 */
using UnityEngine;
using UnityEngine.UI;
public class level14 : MonoBehaviour
{
    public Rigidbody2D body;
    public Button btnBall;
    public bool isRight;
    bool isT;
    public float t;

    private void Awake()
    {
        t = 0;
        isT = false;
        isRight = false;
        // The rigidbody is taken from the button's own object, replacing any inspector value for
        // body.
        body = btnBall.GetComponent<Rigidbody2D>();
        btnBall.onClick.AddListener(BallClick);
    }
    private void Update()
    {
        if (!gameController.instance.isFail && !gameController.instance.isWin)
        {
            if (isT)
            {
                t += Time.deltaTime;
                if (t >= 2)
                {
                    if (isRight)
                    {
                        gameController.instance.isWin = true;
                    }
                    else
                    {
                        gameController.instance.isFail = true;
                    }

                }
            }
        }
    }
    private void BallClick() {
        isT = true;
        if (isRight)
        {
            body.AddForce(Vector2.right * 5000);
        }
        else {
            body.AddForce(Vector2.left * 5000);
        }
    }
}
