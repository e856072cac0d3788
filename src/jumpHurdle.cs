/*
 * Clearing once makes the next Update play "Jump Low" a single time at 0.75 speed. Whenever that
 * clip is idle and Start_timer.padle_anim is true, "run" plays instead.
 */
using UnityEngine;

public class jumpHurdle : MonoBehaviour {
	public bool once;
	// Use this for initialization
	void Start () {
		once = true;
	}

	void Jump()
	{
		GetComponent<Animation>().GetComponent<Animation> ()["Jump Low"].speed = 0.75f;
		gameObject.GetComponent<Animation> ().Play ("Jump Low");
	}
	// Update is called once per frame
	void Update () {
		if (!gameObject.GetComponent<Animation> ().IsPlaying ("Jump Low") && Start_timer.padle_anim) {
			gameObject.GetComponent<Animation> ().Play ("run");
			
		}
		if (!once) {
			Jump ();
			once = true;
		}
	}
}
