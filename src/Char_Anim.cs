/*
 * Every second, picks a random number from 0 to 4. For 0 to 3 it cross-fades the legacy Animation
 * to "idle break" over one second. For 4 it leaves the current clip playing.
 */
using UnityEngine;

public class Char_Anim : MonoBehaviour
{

    int rand;
    void Start ()
    {
        rand = Random.Range(0, 5);
        // The first pick happens after 0.1 seconds and then repeats every second. The value set in
        // Start is overwritten before it is used.
        InvokeRepeating("generateAnimation", 0.1f, 1);   
	}
    void generateAnimation()
    {
        rand = Random.Range(0, 5);
        if (rand == 0)
        {
            GetComponent<Animation>().CrossFade("idle break", 1);
        }
        else if (rand == 1)
        {
            GetComponent<Animation>().CrossFade("idle break", 1);
        }
        else if (rand == 2)
        {
            GetComponent<Animation>().CrossFade("idle break", 1);
        }
        else if (rand == 3)
        {
            GetComponent<Animation>().CrossFade("idle break", 1);
        }
    }
}
