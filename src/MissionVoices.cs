/*
 * Plays a voice clip through this object's AudioSource, depending on the saved SelectLevel. Level
 * 0 plays l1_Audio after one second, level 6 plays l7_Audio and level 7 plays l8_Audio, both after
 * two seconds. Other levels play nothing.
 */
using UnityEngine;

public class MissionVoices : MonoBehaviour {

	public AudioClip l1_Audio;
	public AudioClip l7_Audio;
	public AudioClip l8_Audio;
	public GameObject censor,policeLevel01;
	
	void Start () {


		if (PlayerPrefs.GetInt ("SelectLevel") == 0) {

			// Invoke finds its target by name, so renaming these methods stops the clip from
			// playing.
			Invoke ("LevelOne", 1);
		}
		else if(PlayerPrefs.GetInt ("SelectLevel") == 1)
		{

		}
		
		else if(PlayerPrefs.GetInt ("SelectLevel") == 2)
		{
			
		}
		else if(PlayerPrefs.GetInt ("SelectLevel") == 3)
		{
			
		}
		else if(PlayerPrefs.GetInt ("SelectLevel") == 4)
		{
			
		}
		else if(PlayerPrefs.GetInt ("SelectLevel") == 5)
		{
			
		}

		else if(PlayerPrefs.GetInt ("SelectLevel") == 6)
		{
			Invoke ("LevelSeven", 2);
		}

		else if(PlayerPrefs.GetInt ("SelectLevel") == 7)
		{
			Invoke ("LevelEight", 2);
		}
		
	}

	void LevelOne () {
		GetComponent<AudioSource> ().PlayOneShot (l1_Audio);
	}

	void LevelSeven () {
		GetComponent<AudioSource> ().PlayOneShot (l7_Audio);
	}

	void LevelEight () {
		GetComponent<AudioSource> ().PlayOneShot (l8_Audio);
	}

}
