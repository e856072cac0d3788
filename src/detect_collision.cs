using UnityEngine;

public class detect_collision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Counts a lap whenever the player or the dummy player enters this trigger.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.transform.tag == "Player" || col.transform.tag  == "dummyplayer" )
			{       
			
			// Laps stop counting once the mission is complete or the game is over.
			if(!GuiController.missionComplete && !GuiController.gameOver){
				LapSystem.Lnum ++;
			}
		}
	}
}
