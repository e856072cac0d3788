/*
 * Moves this character through eleven waypoints, target1 to target11, one per value of number,
 * keeping it on the active terrain each frame. Each step turns and runs toward its waypoint until
 * within 2 units. Even steps then idle and hand over to WaitNumber. Steps 1, 3, 5, 7 and 9 check
 * the static jump flag; a set flag makes ChangeNumber skip one waypoint and SpawnCoiner award
 * coins. Reaching target11 swaps cameras, shows the completion banner and parks number at 12.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DistanceFinder : MonoBehaviour
{
	/// <summary>
	/// Current step, 1 to 11, reset to 1 by Start. At 12 no step block matches, so Update only
	/// keeps the character on the terrain and refreshes the coin text.
	/// </summary>
	[SerializeField]
	int number;
	/// <summary>
	/// Run speed in units per second. Start overwrites the inspector value with 25, so at 60 frames
	/// a second each frame moves about 0.42 units.
	/// </summary>
	[SerializeField]
	int speed;
	[SerializeField]
	float distance;
	/// <summary>
	/// True while a WaitNumber delay is pending; repeat calls from later frames at the same
	/// waypoint return at once.
	/// </summary>
	bool waiting;

	[SerializeField]
	public Transform target1;
	[SerializeField]
	public Transform target2;
	[SerializeField]
	public Transform target3;
	[SerializeField]
	public Transform target4;
	[SerializeField]
	public Transform target5;
	[SerializeField]
	public Transform target6;
	[SerializeField]
	public Transform target7;
	[SerializeField]
	public Transform target8;
	[SerializeField]
	public Transform target9;
	[SerializeField]
	public Transform target10;
	[SerializeField]
	public Transform target11;
	/// <summary>
	/// Static, so one flag is shared by every instance and by Example, which sets it on a swipe or
	/// jump. Start resets it to false.
	/// </summary>
	[SerializeField]
	public static bool jump = false;

	public GameObject coinPrefab;
	public GameObject coinPrefab1;
	public GameObject canvas;
	
	void Start () {
		number = 1;
		speed = 25;
		jump = false;
	}
	void Update () {
		var pos = transform.position;
		var halfHeight = transform.localScale.y /8;
		
		// Snaps the height to the terrain sampled under the current x and z, before this frame's
		// movement is applied.
		transform.position = new Vector3(pos.x, Terrain.activeTerrain.SampleHeight(pos) ,pos.z);
		GetComponent<Animation>().GetComponent<Animation>()["run"].speed = 0.5f;

		//--------------------step 1---------------- 

		if (number == 1)
		{
			// Steps are separate ifs rather than else-ifs, so when a step changes number, the new
			// step's block runs later in this same frame. A jump here sets number to 3 at once,
			// and step 3 starts moving before the frame ends.
			distance = (target1.position - this.transform.position).magnitude;

			if(distance >= 2f)
			{
				Vector3 direction = target1.position - this.transform.position;
				// Turns gradually: the blend factor 3 * deltaTime is 0.05 at 60 frames a second,
				// covering 5 percent of the remaining angle each frame.
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction),3* Time.deltaTime);
				// Moves along the current facing, not straight at the waypoint, so the path curves
				// while the turn catches up.
				transform.position += transform.forward * speed * Time.deltaTime;
       		        GetComponent<Animation>().Play("run");
			}
			else if(jump)
			{
				GetComponent<Animation> ().Stop ("run");
				// Cleared here so one request triggers only one jump.
				jump = false;
				GetComponent<Animation>().GetComponent<Animation>()["Jump Low"].speed = 0.75f;
				GetComponent<Animation>().Play("Jump Low");
				// ChangeNumber sets number to 3 immediately, skipping target2, and replays the run
				// clip one second later.
				StartCoroutine(ChangeNumber(3, 1));
				SpawnCoiner ();
			}
			else 
		        {
				  GetComponent<Animation>().Play("Idled");
				  // WaitNumber changes number only after its 3-second delay. This branch runs again
				  // every frame until then, and a jump taken meanwhile still goes straight on.
				  StartCoroutine(WaitNumber(2, 3));
		        }

		}
		//--------------------step 2----------------


		if (number == 2)
		{

			distance = (target2.position - this.transform.position).magnitude;

			if(distance >= 2f)
			{
				Vector3 direction = target2.position - this.transform.position;
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction),3* Time.deltaTime);
				transform.position += transform.forward * speed * Time.deltaTime;
				GetComponent<Animation>().Play("run");
			}
			else 
			{
				GetComponent<Animation>().Play("Idled");
				// WaitNumber holds for 1 second, then sets number to 3. Target2 takes no jump, so
				// a pending flag stays set until JumpFalse clears it or the next odd waypoint uses
				// it.
				StartCoroutine(WaitNumber(3, 1));
			}

		}
		//--------------------step 3----------------

		if (number == 3)
		{
			distance = (target3.position - this.transform.position).magnitude;

			if(distance >= 2f)
			{
				Vector3 direction = target3.position - this.transform.position;
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction),3* Time.deltaTime);
				transform.position += transform.forward * speed * Time.deltaTime;
			} 
		        else if(jump)
			{       
				GetComponent<Animation> ().Stop ("run");
				jump = false;
				GetComponent<Animation>().GetComponent<Animation>()["Jump Low"].speed = 0.75f;
				GetComponent<Animation>().Play("Jump Low");
				StartCoroutine(ChangeNumber(5, 1)); 
				SpawnCoiner ();
			}
			else 
		    {
				GetComponent<Animation>().Play("run");
				// Without a jump, number becomes 4 at once with no pause, so the dog runs straight
				// on to target4. The coroutine only replays the run clip after 3 seconds.
				StartCoroutine(ChangeNumber(4, 3));
		    }
		}


		//--------------------step 4----------------

		if (number == 4)
		{

			distance = (target4.position - this.transform.position).magnitude;
		
			if(distance >= 2f)
			{
				Vector3 direction = target4.position - this.transform.position;
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction),3* Time.deltaTime);
				transform.position += transform.forward * speed * Time.deltaTime;
				GetComponent<Animation>().Play("run");
			}
			else 
			{
				GetComponent<Animation>().Play("Idled");
				StartCoroutine(WaitNumber(5, 1));
			}
		}
		//--------------------step 5----------------

		if (number == 5)
		{

			distance = (target5.position - this.transform.position).magnitude;

			if(distance >= 2f)
			{
				Vector3 direction = target5.position - this.transform.position;
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction),3* Time.deltaTime);
				transform.position += transform.forward * speed * Time.deltaTime;
			}
			else if(jump)
		    {
		    GetComponent<Animation>().Stop("run");
			jump = false;
			GetComponent<Animation>().GetComponent<Animation>()["Jump Low"].speed = 0.75f;
			GetComponent<Animation>().Play("Jump Low");
		    GetComponent<Animation>().Stop("run");
		    StartCoroutine(ChangeNumber(7, 1)); 
			SpawnCoiner ();
		     }
		     else
		     {
				GetComponent<Animation>().Play("run");
				StartCoroutine(ChangeNumber(6, 3));
			}
		}
		//--------------------step 6----------------

		if (number == 6)
		{
			distance = (target6.position - this.transform.position).magnitude;
		
			if(distance >= 2f)
			{
				Vector3 direction = target6.position - this.transform.position;
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction),3* Time.deltaTime);
				transform.position += transform.forward * speed * Time.deltaTime;
				GetComponent<Animation>().Play("run");
			}
			else 
			{
				GetComponent<Animation>().Play("Idled");
				StartCoroutine(WaitNumber(7, 1));
			}
		}
		//--------------------step 7----------------

		if (number == 7)
		{

			distance = (target7.position - this.transform.position).magnitude;

			if(distance >= 2f)
			{
				Vector3 direction = target7.position - this.transform.position;
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction),3* Time.deltaTime);
				transform.position += transform.forward * speed * Time.deltaTime;
			}
				
		else if (jump) {
			
				GetComponent<Animation>().Stop("run");
				jump = false;
				GetComponent<Animation>().GetComponent<Animation>()["Jump Low"].speed = 0.75f;
				GetComponent<Animation>().Play("Jump Low");
				GetComponent<Animation>().Stop("run");		
				StartCoroutine(ChangeNumber(9, 1)); 
				SpawnCoiner ();
			}	
				
			else 
			{
				GetComponent<Animation>().Play("run");
				StartCoroutine(ChangeNumber(8, 3));
		    }
		}
		//--------------------step 8----------------

		if (number == 8)
		{
			distance = (target8.position - this.transform.position).magnitude;


			 if(distance >= 2f)
			{
				Vector3 direction = target8.position - this.transform.position;
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction),3* Time.deltaTime);
				transform.position += transform.forward * speed * Time.deltaTime;
				GetComponent<Animation>().Play("run");
			}
			 else 
			{
				GetComponent<Animation>().Play("Idled");
				StartCoroutine(WaitNumber(9, 1));
			}
		}
		//--------------------step 9----------------

		if (number == 9)
		{
			distance = (target9.position - this.transform.position).magnitude;

			if(distance >= 2f)
			{
				Vector3 direction = target9.position - this.transform.position;
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction),3* Time.deltaTime);
				transform.position += transform.forward * speed * Time.deltaTime;
			}

		else if (jump) {
		
				GetComponent<Animation>().Stop("run");
				jump = false;
				GetComponent<Animation>().GetComponent<Animation>()["Jump Low"].speed = 0.75f;
				GetComponent<Animation>().Play("Jump Low");
				GetComponent<Animation>().Stop("run");
				StartCoroutine(ChangeNumber(11, 1)); 
				SpawnCoiner ();
			}	
				
			else 
			{
				GetComponent<Animation>().Play("run");
				StartCoroutine(ChangeNumber(10, 3));
		    }
		}
		//--------------------step 10----------------

		if (number == 10)
		{
			distance = (target10.position - this.transform.position).magnitude;


			if(distance >= 2f)
			{
				Vector3 direction = target10.position - this.transform.position;
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction),3* Time.deltaTime);
				transform.position += transform.forward * speed * Time.deltaTime;
				GetComponent<Animation>().Play("run");
			}
			else 
			{
				GetComponent<Animation>().Play("Idled");
				StartCoroutine(WaitNumber(11, 1));
			}
		}
		//--------------------step 11----------------

		if (number == 11)
		{

			distance = (target11.position - this.transform.position).magnitude;

			if(distance >= 2f)
			{
				Vector3 direction = target11.position - this.transform.position;
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction),3* Time.deltaTime);
				transform.position += transform.forward * speed * Time.deltaTime;
			}
			else 
			{	
				GetComponent<Animation>().Stop ("run");
				GetComponent<Animation>().Play("Idled");


				// Each object is looked up by name and skipped when absent.
				if(GameObject.Find("DogCamera") )
				{
					GameObject.Find("DogCamera").GetComponent<Camera>().enabled = false;
				}
				if(GameObject.Find("DogCameraNew") )
				{
					GameObject.Find("DogCameraNew").GetComponent<Camera>().enabled = true;
				}
				// Sets a fixed final heading of -75 degrees about the y axis, replacing the turn
				// toward target11.
				transform.localEulerAngles = new Vector3(0.0f, -75.0f, 0.0f);
				if(GameObject.Find("trainingcompleted") )
				{
					GameObject.Find("trainingcompleted").GetComponent<RectTransform>().localScale = new Vector2(1,1);
				}
				// Hides the banner two seconds later. Moving number past the last step runs this
				// branch once.
				Invoke("Rescale", 2f);
				number = 12;
			}
		}
		// Runs every frame at every step, so a coin added by SpawnCoiner shows on the same frame.
		if(GameObject.Find("coins") )
		{
			GameObject.Find("coins").GetComponent<Text>().text = (PlayerPrefs.GetInt("TrainingCoin")).ToString();

		}
	
	}
	/// <summary>
	/// Sets number before its first yield, so the change takes effect within the caller's frame.
	/// Only the run clip waits sec seconds.
	/// </summary>
	IEnumerator ChangeNumber (int num, float sec)
	{
		number = num;
		yield return new WaitForSeconds (sec);
		GetComponent<Animation>().Play("run");
	}

	/// <summary>
	/// Holds the current step for sec seconds with the jump button disabled, then moves to num,
	/// unless a jump has moved the dog on meanwhile, and enables the button again. Only one wait
	/// runs at a time, so the calls on later frames at the same waypoint do nothing.
	/// </summary>
	IEnumerator WaitNumber (int num, float sec)
	{
		if(waiting)
		{
			yield break;
		}
		waiting = true;
		// Example: a wait starts at step 1, and a swipe jump moves number to 3 within the 3
		// seconds. At the end number (3) differs from step (1), so it is not set back to 2.
		int step = number;
		if(GameObject.Find("JumpButton") )
		{
			GameObject.Find("JumpButton").GetComponent<Button>().interactable = false;
		}
		yield return new WaitForSeconds (sec);
		// Cleared before the check so the next waypoint can start its own wait.
		waiting = false;
		if(number == step)
		{
			number = num;
		}
		GetComponent<Animation>().Play("run");
		if(GameObject.Find("JumpButton") )
		{
			GameObject.Find("JumpButton").GetComponent<Button>().interactable = true;
		}
	}
	/// <summary>
	/// Arms a jump for 2 seconds from the last press. If the dog does not reach an odd waypoint in
	/// that time, JumpFalse clears it and the request is lost.
	/// </summary>
	public void JUMP()
	{
		jump = true;
		CancelInvoke ("JumpFalse");
		Invoke ("JumpFalse", 2f);
	}
	void JumpFalse()
	{
		jump = false;
	}
	/// <summary>
	/// Shows a copy of coinPrefab1 under canvas for 2 seconds, then adds 1 to the stored
	/// TrainingCoin count and 10 to TotalCoins. GetInt returns 0 for a missing key, so the first
	/// coin stores 1 and 10.
	/// </summary>
	public void SpawnCoiner ()
	{
		GameObject go = Instantiate(coinPrefab1, coinPrefab.GetComponent<RectTransform>().localPosition, coinPrefab.GetComponent<RectTransform>().localRotation) as GameObject;
		go.transform.SetParent(canvas.transform);
		// SetParent keeps the world position by default, which alters the local position, so the
		// local position is copied from coinPrefab again after parenting.
		go.transform.localPosition = coinPrefab.transform.localPosition;
		Destroy(go,2f);
		PlayerPrefs.SetInt("TrainingCoin",PlayerPrefs.GetInt("TrainingCoin")+1);
		PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+10);
	}
	/// <summary>
	/// Hides the completion banner by scaling it to zero; Invoke calls it from step 11.
	/// </summary>
	void Rescale ()
	{
		if(GameObject.Find("trainingcompleted") )
		{
			GameObject.Find("trainingcompleted").GetComponent<RectTransform>().localScale = new Vector2(0,0);
		}
	}

}
