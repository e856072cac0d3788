/*
 * Moves the object up and down at 3 units per second. It reverses direction each time more than
 * one second has passed since the last reversal.
 */
using UnityEngine;

public class BlinkingMark : MonoBehaviour
{

    float timer = 0f;
    float timerMax = 1f;
    float scaling = 3f;

    void Update()
    {
        this.timer += Time.deltaTime;
        transform.position += new Vector3(0f, scaling * Time.deltaTime, 0f);
        if (this.timer > this.timerMax)
        {
            // Flipping the sign reverses the vertical motion. The timer reset starts the next
            // half-cycle.
            scaling *= -1f;
            this.timer = 0f;
        }
    }
}
