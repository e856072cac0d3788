using UnityEngine;

public class new_attack : MonoBehaviour {

	// Use this for initialization
	public Animation jump;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Plays the clip named "jump" on this object's Animation, not the jump field.
	/// </summary>
	public void attackdog(){
		GetComponent<Animation>().Play("jump");
	}
}
