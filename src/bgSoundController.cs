/*
 * Every two seconds from start, plays a random clip from sounds and, by chance, a second random
 * clip on top.
 */
using UnityEngine;

public class bgSoundController : MonoBehaviour {

	public AudioClip[] sounds;

	// Use this for initialization
	void Start () {
		InvokeRepeating("SoundPlayed",0,2);
	}

	void SoundPlayed(){

		GetComponent<AudioSource>().PlayOneShot (sounds [Random.Range (0, sounds.Length)]);
		// Each condition draws a fresh random index.
		if(Random.Range (0, sounds.Length) == 0 || Random.Range (0, sounds.Length) == 1 || Random.Range (0, sounds.Length) == 3 ){
			GetComponent<AudioSource>().PlayOneShot (sounds [Random.Range (0, sounds.Length)]);
		}


	}


}
