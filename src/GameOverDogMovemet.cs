/*
 * Once the mission is complete, walks the dog back and forth between two points after a one-second
 * delay. findTarget looks up the object tagged followPoint once per second. Each frame of mission
 * complete, Update detaches that object from its parent and starts waitToMoveDog, whose flag then
 * lets DogMoveAfterGameOver steer toward target1 or target2.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class GameOverDogMovemet : MonoBehaviour {
	GameObject target;
	public Transform target1;
	public Transform target2;
	GameObject playerTarget;
	RaycastHit hit;
	public bool waitToMove;

	float rotationSpeed = 3.0f;
	float moveSpeed = 2.0f;
	/// <summary>
	/// Current waypoint: 1 means target1 and 2 means target2; arriving within one unit flips it.
	/// </summary>
	float number = 1;
	// Use this for initialization
	void Start()
	{
		InvokeRepeating("findTarget", 0.0f, 1.0f);
	}

	// Update is called once per frame
	void Update()
	{
		if(GuiController.missionComplete)
		{
		target.transform.parent = null;
		if (waitToMove) 
		{
			DogMoveAfterGameOver();
		}
		StartCoroutine(waitToMoveDog ());
	}
}
		
	 void findTarget()
	{
		target = GameObject.FindWithTag("followPoint");
	}
void DogMoveAfterGameOver()
{
  if(number == 1)
	{
	    float Distance = (target1.position - transform.position).magnitude;
		if (Distance > 1) 
		{
			transform.GetComponent<Animation> ().Play ("Walk");
			Vector3 direction = target1.position - transform.position;
			// Turns part of the way toward the waypoint each frame, then steps along the new
			// facing, so the path curves rather than going straight.
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
			transform.position = transform.position + transform.forward * moveSpeed * Time.deltaTime;
		} 
		if (Distance < 1)
			number = 2;
		
	}
    else if (number == 2) 
	{
		float Distance = (target2.position - transform.position).magnitude;
		if (Distance > 1) 
		{
				transform.GetComponent<Animation> ().Play("Walk");
			Vector3 direction = target2.position - transform.position;
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
			transform.position = transform.position + transform.forward * moveSpeed * Time.deltaTime;
		}
		if (Distance < 1)
			number = 1;
	}
}

	IEnumerator waitToMoveDog()
{
		yield return new WaitForSeconds (1);
		waitToMove = true;
}

}
