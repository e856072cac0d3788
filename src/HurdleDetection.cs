using UnityEngine;
using System.Collections;

public class HurdleDetection : MonoBehaviour {

	/// <summary>
	/// Shared speed factor, 1 for normal and 0.25 for two seconds after a hurdle hit.
	/// </summary>
	public static float num;
	static int hits;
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
		// Each hit takes 5 off the counter. Overlapping hits restore num only when the last
		// one's two seconds end.
		PlayerAnimator.counter -= 5;
		num = 0.25f;
		int hit = ++hits;
		yield return new WaitForSeconds (2);
		if(hit == hits)
		{
			num = 1;
		}
	}
	
	
	
}
