using UnityEngine;
using System.Collections;

public class HurdleDetection : MonoBehaviour {

	/// <summary>
	/// Shared speed factor, 1 for normal and 0.25 for two seconds after a hurdle hit.
	/// </summary>
	public static float num;
	// Use this for initialization

	void Start () {
		num = 1;
	}
	
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.transform.tag == "Player" || col.transform.tag == "dummyplayer")
		{
			StartCoroutine (Speed());
		}
	}
	
	
	IEnumerator Speed()
	{
		// Each hit takes 5 off the counter, and overlapping hits restore num when the first
		// coroutine ends.
		PlayerAnimator.counter -= 5;
		num = 0.25f;
		yield return new WaitForSeconds (2);
		num = 1;
	}
	
	
	
}
