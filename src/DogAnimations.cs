/*
 * Every second, picks a random number from 0 to 4. Values 0 to 3 cross-fade over one second to
 * "Howling", "Traping", "Eating" or "Fight Idle". A 4 keeps the current clip playing.
 */
using UnityEngine;

public class DogAnimations : MonoBehaviour
{

    int rand;
	// Use this for initialization
	void Start ()
    {
        rand = Random.Range(0, 5);
        InvokeRepeating("generateAnimation", 0.1f, 1);
	}
    void generateAnimation()
    {
        rand = Random.Range(0, 5);
        if (rand == 0)
        {
            GetComponent<Animation>().CrossFade("Howling", 1);
        }
        else if (rand == 1)
        {
            GetComponent<Animation>().CrossFade("Traping", 1);
        }
        else if (rand == 2)
        {
            GetComponent<Animation>().CrossFade("Eating", 1);
        }else if (rand == 3)
        {
            GetComponent<Animation>().CrossFade("Fight Idle", 1);
        }
    }	
}
