/*
 * Starting after 1 second, plays a bark every 5 seconds. The integer Random.Range(0, 2) returns 0
 * or 1, so only the first two clips are ever picked.
 */
using UnityEngine;

public class DogBarkingSound : MonoBehaviour {

    public AudioClip[] barking;

	// Use this for initialization
	void Start ()
    {
        InvokeRepeating("Barking", 1, 5);
	}
	
    void Barking()
    {
        GetComponent<AudioSource>().PlayOneShot(barking[Random.Range(0,2)]);
    }

}
