using UnityEngine;

public class DailyBonus : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// 86400 s is one day; the timer restarts whenever the object starts again.
		InvokeRepeating("ThingToDoOnceADay", 0f, 86400f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void ThingToDoOnceADay(){
		Debug.Log("It's Been 1 Day");
	}
}
