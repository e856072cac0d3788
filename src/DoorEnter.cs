using UnityEngine;

/// <summary>
/// Removes the "Start_Gate" object and hides Img when the player or a dummy player enters after
/// Start_timer.padle_anim is set.
/// </summary>
public class DoorEnter : MonoBehaviour {

	public GameObject dog;
	public GameObject Img;
	// Use this for initialization
	void Start () {
		Img.SetActive(true);
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.transform.tag=="Player" || col.transform.tag == "dummyplayer")
		{
			// Entering before padle_anim is set does nothing, and the trigger does not check again
			// while the collider stays inside.
			if(Start_timer.padle_anim == true)
			{
				Destroy (GameObject.Find("Start_Gate"));
                Img.SetActive(false);
			}
		}
	}
}
