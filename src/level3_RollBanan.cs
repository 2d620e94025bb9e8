/*
 * Scrolls the renderer's main texture offset by 0.1 per step, at speed steps a second, for ten
 * steps; for example, speed 5 finishes in two seconds at offset 1.0.
 */
using UnityEngine;


public class level3_RollBanan : MonoBehaviour
{
    public float speed;
    private float timer;
    private int frameCount;

    private void Awake()
    {
        timer = 0;

        frameCount = 0;
    }

    private void Update()
    {
        if (frameCount < 10)
        {
            timer += Time.deltaTime;

            if (timer >= 1/speed)
            {
                frameCount++;

                // Subtracting rather than zeroing keeps the leftover time, so step timing does not
                // drift.
                timer -= 1 / speed;

                GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(frameCount * 0.1f, 0));
            }
        }
    }
}
