/*
 * Moves this object along a spline on each physics step, advancing faster while the left mouse
 * button is held, and drives a speed meter in the UI from a shared counter. FixedUpdate advances
 * passedTime by speed (plus speedAdded while held), scaled by HurdleDetection.num, and retunes
 * speedAdded from the timeGame meter, which drains while held and refills on release. Update calls
 * SpeedCheck every frame; it ramps the static counter up while held and down on release, then
 * lights one of eleven buttonArray entries and writes a speed label chosen by this object's name.
 * Spline motion and the button display run only while Start_timer.padle_anim is true.
 * AudioSwitching, scheduled from Start, resets HurdleDetection.num to 1 every ten seconds after a
 * six-second delay.
 */
using UnityEngine;
using System.Collections;
using SplineUtilities;
using UnityEngine.UI;
using System.Collections.Generic;

public class PlayerAnimator : MonoBehaviour {

	/// <summary>
	/// Path that is followed; both position and rotation are sampled from it every physics step, so
	/// it must be assigned before Start_timer.padle_anim turns true.
	/// </summary>
	public Spline spline;
	/// <summary>
	/// Passed to SplineUtils.WrapValue to map the unbounded passedTime into the 0..1 spline
	/// parameter.
	/// </summary>
	public WrapMode wrapMode = WrapMode.Once;
	/// <summary>
	/// Base progress in spline units per second; speedAdded is added on top while the button is
	/// held.
	/// </summary>
	public float speed = 1f;
	/// <summary>
	/// Accumulated, unwrapped progress along the spline; it is wrapped only when sampled.
	/// </summary>
	public float passedTime = 0;
	/// <summary>
	/// Added to passedTime before wrapping, for the orientation sample only, so the facing can lead
	/// or lag the position.
	/// </summary>
	public float rotationOffset = 0;

	public bool isCollide = false;

	private GameObject[] audio1Resources;
	private GameObject[] audio2Resources;

	/// <summary>
	/// Meter that drains at 2 × num per second while held, as long as it is at least 0, and refills
	/// at the same rate on release, as long as it is at most 5. Because it is checked before
	/// stepping, it can end one step past either bound.
	/// </summary>
	public float timeGame;

	/// <summary>
	/// Static, so every instance shares it; true while the button is up. FixedUpdate rewrites it on
	/// every step from Input.GetMouseButton, and the mouse handlers at the end also set it.
	/// </summary>
	public static bool SpeedBool = true;

	/// <summary>
	/// Holds 0 or 1, because the int overload of Random.Range excludes its maximum.
	/// </summary>
	private int rand;

	/// <summary>
	/// Extra progress rate while held; FixedUpdate replaces the initial 0.1 as soon as timeGame
	/// falls into one of its bands.
	/// </summary>
	public static float speedAdded = 0.1f;
	public static float speedonhold = 1f;

	public float speedy;

	private float curspeed;

	private Vector3 lastPosition = Vector3.zero;

	/// <summary>
	/// Must hold at least 11 entries (indices 0–10). SpeedCheck indexes all of them directly and
	/// shows exactly one per counter band.
	/// </summary>
	public GameObject[] buttonArray;
	/// <summary>
	/// Static meter shared by every instance. It climbs while the button is held (only while it is
	/// at most 11) and falls on release (only while it is above 0), so it can overshoot either
	/// bound by one frame's step.
	/// </summary>
	public static float counter;


	void Start () {

		// The first call comes after 6 seconds, then one every 10 seconds.
		InvokeRepeating("AudioSwitching",6,10);
	}

	void AudioSwitching(){

		rand = Random.Range(0,2);

		// Resets the shared multiplier that scales passedTime, timeGame and counter rates, so any
		// other value set elsewhere lasts at most until the next call.
		HurdleDetection.num = 1;

	}
	
	/// <summary>
	/// When rand is 0, disables the AudioSource on every audio1Resources object, waits 8 seconds,
	/// then re-enables them if rand is still 0. Each entry must carry an AudioSource.
	/// </summary>
	IEnumerator AudioOneToAudioTwo(){
			
		if (rand == 0) {
			for (int i = 0; i <= audio1Resources.Length - 1; i++) {
				audio1Resources [i].GetComponent<AudioSource> ().enabled = false;
			}
		}
		yield return new WaitForSeconds(8);
			if (rand == 0) {
				for (int i = 0; i <= audio1Resources.Length - 1; i++) {
					audio1Resources [i].GetComponent<AudioSource> ().enabled = true;
				}
			}
	}

	/// <summary>
	/// Runs only while Start_timer.padle_anim is set. Progress is advanced before speedAdded is
	/// retuned, so a new speedAdded value takes effect on the next step.
	/// </summary>
	void FixedUpdate () {

		if (Start_timer.padle_anim) {
			// Requires a Rigidbody on this object; GetComponent would otherwise return null and
			// this line would throw.
			curspeed = GetComponent<Rigidbody>().velocity.magnitude;

			// t is sampled before passedTime is advanced below, so the position uses the previous
			// step's progress while the rotation further down uses the updated value.
			float t = SplineUtilities.SplineUtils.WrapValue(passedTime, 0, 1, wrapMode);

			// Holding the button also flips SpeedBool, which selects which timeGame branch runs
			// below.
			if(Input.GetMouseButton(0)) {
			
					SpeedBool = false;
				
					// While held, progress per second is (speed + speedAdded) times the hurdle
					// multiplier. For example, 1 + 0.02 gives 1.02 spline units per second with
					// num at 1. Inside FixedUpdate deltaTime is the fixed step.
					passedTime += Time.deltaTime * (speed + speedAdded) * HurdleDetection.num;
				
			} else {
			
				SpeedBool = true;
				

				// With the button up, the rate is speed × num, for example 1 spline unit per
				// second at the defaults.
				passedTime += Time.deltaTime * speed * HurdleDetection.num;


			}

		

			// The held branch is an ordered ladder where later checks overwrite earlier ones.
			// Traced, timeGame ≤ 1 ends at 0.025 (0.9 hits the 2 band, then the 1 band gives
			// 0.025), a value in (1, 2] ends at 0.02, and above 2 speedAdded is left as it was.
			if (!SpeedBool) {
				// Drains only while timeGame is at least 0; once it goes below 0 the drain and the
				// speedAdded updates stop until the button is released.
				if (timeGame >= 0) {
					timeGame -= Time.deltaTime * 2 * HurdleDetection.num;


				
					// These assignments are provisional, since the checks that follow can replace
					// them in the same step.
					if (timeGame <= 0.5f) {
						speedAdded = 0.005f;

					}

					if (timeGame <= 0.6f) {
						speedAdded = 0.01f;

						
					} else if (timeGame <= 0.8f) {
						speedAdded = 0.015f;

						
					} else if (timeGame <= 2f) {
						speedAdded = 0.02f;

						
					}


					// This second group runs after the first and decides the final value for
					// timeGame ≤ 1.
					if (timeGame <= 0.7f) {
						speedAdded = 0.025f;

					}

					if (timeGame <= 0.8f) {
						speedAdded = 0.025f;

						
					} else if (timeGame <= 1f) {
						speedAdded = 0.025f;

						
					}
						
				}
			}


			// Release branch: timeGame ≤ 0.7 gives 0.01, a value in (0.7, 2] gives 0.015, and
			// above 2 speedAdded is left unchanged. For example, 1.5 skips the first two checks
			// and takes the 2 band.
			if (SpeedBool) {
				// Refills only while timeGame is at most 5, so holding the button from a full
				// meter drains it from about 5.
				if (timeGame <= 5) {
					timeGame += Time.deltaTime * 2 * HurdleDetection.num;

				
					// The next if-chain also covers this range and assigns the same 0.01, so the
					// result for timeGame ≤ 0.5 is 0.01.
					if (timeGame <= 0.5f) {
						
						speedAdded = 0.01f;

					} 

					if (timeGame <= 0.7f) {

						speedAdded = 0.01f;

					} else if (timeGame <= 1f) {

						speedAdded = 0.015f;

					} else if (timeGame <= 2f) {

						speedAdded = 0.015f;
					}
				}
			}

			// Rotation must be set before the position line, because that line offsets along
			// transform.right.
			transform.rotation = spline.GetOrientationOnSpline(SplineUtilities.SplineUtils.WrapValue(passedTime + rotationOffset, 0, 1, wrapMode));
			// Shifts sideways from the spline point by half the spline's custom value at t. For
			// example, a custom value of 2 moves the object 1 unit against its own right axis.
			transform.position = spline.GetPositionOnSpline(t) - (transform.right * spline.GetCustomValueOnSpline(t) * 0.5f);
		}
	}
		

	/// <summary>
	/// Runs every frame, independent of the fixed step, so counter and the UI respond at frame
	/// rate.
	/// </summary>
	void Update(){

		SpeedCheck ();

		// Application.Quit does not return at once, so the PlayerPrefs write still runs; in the
		// editor Quit is ignored.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			Application.Quit ();
			PlayerPrefs.SetInt ("Entry", 0);
		}
		// Looks the object up by name every frame and keeps its GuiController disabled whenever
		// the object exists.
		if (GameObject.Find ("dumbobj")) {
			GameObject.Find ("dumbobj").GetComponent <GuiController> ().enabled = false;
		}

	}

	/// <summary>
	/// Ramps counter, shrinks the booster progress bar on release, then maps counter to a button
	/// and speed label. The booster images are switched at the 6 threshold.
	/// </summary>
	public void SpeedCheck(){
		// For increase in count speed

		if (Input.GetMouseButton (0)) {

			// With num at 1 the climb is 5 per second, so it goes from 0 to 11 in 2.2 seconds. Any
			// other num climbs at num per second.
			if (counter <= 11) {
				
				if (HurdleDetection.num == 1) {
					counter += 5 * Time.deltaTime * HurdleDetection.num;
				}
				else {
					counter += 1 * Time.deltaTime * HurdleDetection.num;
				}
			}
		}

		// For decrease in count speed
		else {
			// Release lowers counter at num per second; from 11 it returns to 0 in 11 seconds at
			// num 1.
			if (counter > 0) {
				counter -= Time.deltaTime * (HurdleDetection.num);
			}
		
			// The bar shrinks only while the button is up and Booster.booster is set.
			if (GameObject.Find("progressbar") && Booster.booster) {
				if (GameObject.Find ("progressbar").transform.localScale.x >= 0) {
					
					// Shrinks the x scale by 0.2 per second. From 1 it reaches 0 in about 5
					// seconds, and the ≥ 0 check lets one more step push it slightly negative.
					GameObject.Find ("progressbar").transform.localScale = new Vector3 (GameObject.Find ("progressbar").transform.localScale.x - 0.2f * Time.deltaTime, GameObject.Find ("progressbar").transform.localScale.y, GameObject.Find ("progressbar").transform.localScale.z);

				}

				// Once the bar's x scale is 0 or less, the background is collapsed to zero scale.
				if (GameObject.Find ("progress_bar_bg")) {
					if (GameObject.Find ("progressbar").transform.localScale.x <= 0) {
						GameObject.Find ("progress_bar_bg").transform.localScale = new Vector3 (0, 0, 0);
					}
				}
			}
		}

		// The bands are half-open ranges (n−1, n] for n from 1 to 11. If counter is above 11, no
		// branch runs and the previously shown button stays.
		if (Start_timer.padle_anim) {

		

		// Includes a counter that has dipped below 0 after release.
		if (counter <= 1) {

				// Band 0: entry 0 is shown and the other ten are hidden. Each later band repeats
				// this pattern with its own index.
				buttonArray [0].SetActive (true);
				buttonArray [1].SetActive (false);
				buttonArray [2].SetActive (false);
				buttonArray [3].SetActive (false);
				buttonArray [4].SetActive (false);
				buttonArray [5].SetActive (false);
				buttonArray [6].SetActive (false);
				buttonArray [7].SetActive (false);
				buttonArray [8].SetActive (false);
				buttonArray [9].SetActive (false);
				buttonArray [10].SetActive (false);

				// The label depends on this object's name among five fixed names; any other name
				// leaves the Speed text unchanged. For example, PlayerDog4 with counter 3.5 falls
				// in the (3, 4] band and shows 30km/h.
				if (this.name == "PlayerDog1") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "2km/h";
					}
				} else if (this.name == "PlayerDog2") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "5km/h";
					}
				} else if (this.name == "PlayerDog3") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "5km/h";
					}
				} else if (this.name == "PlayerDog4") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "7km/h";
					}
				} else if (this.name == "PlayerDog5") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "9km/h";
					}
				}
		} 

			else if (counter <= 2) {

			buttonArray [1].SetActive (true);
			buttonArray [0].SetActive (false);
			buttonArray [2].SetActive (false);
			buttonArray [3].SetActive (false);
			buttonArray [4].SetActive (false);
			buttonArray [5].SetActive (false);
			buttonArray [6].SetActive (false);
			buttonArray [7].SetActive (false);
			buttonArray [8].SetActive (false);
			buttonArray [9].SetActive (false);
			buttonArray [10].SetActive (false);

				if (this.name == "PlayerDog1") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "4km/h";
					}
				} else if (this.name == "PlayerDog2") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "10km/h";
					}
				} else if (this.name == "PlayerDog3") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "10km/h";
					}
				} else if (this.name == "PlayerDog4") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "15km/h";
					}
				} else if (this.name == "PlayerDog5") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "18km/h";
					}
				}
			} 

			else if (counter <= 3) {

			buttonArray [2].SetActive (true);
			buttonArray [1].SetActive (false);
			buttonArray [0].SetActive (false);
			buttonArray [3].SetActive (false);
			buttonArray [4].SetActive (false);
			buttonArray [5].SetActive (false);
			buttonArray [6].SetActive (false);
			buttonArray [7].SetActive (false);
			buttonArray [8].SetActive (false);
			buttonArray [9].SetActive (false);
			buttonArray [10].SetActive (false);

				if (this.name == "PlayerDog1") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "5km/h";
					}
				} else if (this.name == "PlayerDog2") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "15km/h";
					}
				} else if (this.name == "PlayerDog3") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "15km/h";
					}
				} else if (this.name == "PlayerDog4") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "22km/h";
					}
				} else if (this.name == "PlayerDog5") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "25km/h";
					}
				}
			} 

			else if (counter <= 4) {

			buttonArray [3].SetActive (true);
			buttonArray [1].SetActive (false);
			buttonArray [2].SetActive (false);
			buttonArray [0].SetActive (false);
			buttonArray [4].SetActive (false);
			buttonArray [5].SetActive (false);
			buttonArray [6].SetActive (false);
			buttonArray [7].SetActive (false);
			buttonArray [8].SetActive (false);
			buttonArray [9].SetActive (false);
			buttonArray [10].SetActive (false);

				if (this.name == "PlayerDog1") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "8km/h";
					}
				} else if (this.name == "PlayerDog2") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "20km/h";
					}
				} else if (this.name == "PlayerDog3") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "20km/h";
					}
				} else if (this.name == "PlayerDog4") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "30km/h";
					}
				} else if (this.name == "PlayerDog5") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "33km/h";
					}
				}
			} 
			
			else if (counter <= 5) {

			buttonArray [4].SetActive (true);
			buttonArray [1].SetActive (false);
			buttonArray [2].SetActive (false);
			buttonArray [3].SetActive (false);
			buttonArray [0].SetActive (false);
			buttonArray [5].SetActive (false);
			buttonArray [6].SetActive (false);
			buttonArray [7].SetActive (false);
			buttonArray [8].SetActive (false);
			buttonArray [9].SetActive (false);
			buttonArray [10].SetActive (false);

				if (this.name == "PlayerDog1") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "10km/h";
					}
				} else if (this.name == "PlayerDog2") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "25km/h";
					}
				} else if (this.name == "PlayerDog3") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "25km/h";
					}
				} else if (this.name == "PlayerDog4") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "35km/h";
					}
				} else if (this.name == "PlayerDog5") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "40km/h";
					}
				}
			} 
			
			else if (counter <= 6) {

			buttonArray [3].SetActive (false);
			buttonArray [1].SetActive (false);
			buttonArray [2].SetActive (false);
			buttonArray [0].SetActive (false);
			buttonArray [4].SetActive (false);
			buttonArray [5].SetActive (true);
			buttonArray [6].SetActive (false);
			buttonArray [7].SetActive (false);
			buttonArray [8].SetActive (false);
			buttonArray [9].SetActive (false);
			buttonArray [10].SetActive (false);

				if (this.name == "PlayerDog1") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "15km/h";
					}
				} else if (this.name == "PlayerDog2") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "30km/h";
					}
				} else if (this.name == "PlayerDog3") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "30km/h";
					}
				} else if (this.name == "PlayerDog4") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "35km/h";
					}
				} else if (this.name == "PlayerDog5") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "45km/h";
					}
				}
			} 
			
			else if (counter <= 7) {

			buttonArray [4].SetActive (false);
			buttonArray [1].SetActive (false);
			buttonArray [2].SetActive (false);
			buttonArray [3].SetActive (false);
			buttonArray [0].SetActive (false);
			buttonArray [5].SetActive (false);
			buttonArray [6].SetActive (true);
			buttonArray [7].SetActive (false);
			buttonArray [8].SetActive (false);
			buttonArray [9].SetActive (false);
			buttonArray [10].SetActive (false);

				if (this.name == "PlayerDog1") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "18km/h";
					}
				} else if (this.name == "PlayerDog2") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "35km/h";
					}
				} else if (this.name == "PlayerDog3") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "35km/h";
					}
				} else if (this.name == "PlayerDog4") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "45km/h";
					}
				} else if (this.name == "PlayerDog5") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "50km/h";
					}
				}
			} 
			
			else if (counter <= 8) {

			buttonArray [3].SetActive (false);
			buttonArray [1].SetActive (false);
			buttonArray [2].SetActive (false);
			buttonArray [0].SetActive (false);
			buttonArray [4].SetActive (false);
			buttonArray [5].SetActive (false);
			buttonArray [6].SetActive (false);
			buttonArray [7].SetActive (true);
			buttonArray [8].SetActive (false);
			buttonArray [9].SetActive (false);
			buttonArray [10].SetActive (false);

				if (this.name == "PlayerDog1") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "20km/h";
					}
				} else if (this.name == "PlayerDog2") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "40km/h";
					}
				} else if (this.name == "PlayerDog3") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "40km/h";
					}
				} else if (this.name == "PlayerDog4") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "50km/h";
					}
				} else if (this.name == "PlayerDog5") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "55km/h";
					}
				}
			} 
			
			else if (counter <= 9) {

			buttonArray [4].SetActive (false);
			buttonArray [1].SetActive (false);
			buttonArray [2].SetActive (false);
			buttonArray [3].SetActive (false);
			buttonArray [0].SetActive (false);
			buttonArray [5].SetActive (false);
			buttonArray [6].SetActive (false);
			buttonArray [7].SetActive (false);
			buttonArray [8].SetActive (true);
			buttonArray [9].SetActive (false);
			buttonArray [10].SetActive (false);

				if (this.name == "PlayerDog1") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "22km/h";
					}
				} else if (this.name == "PlayerDog2") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "45km/h";
					}
				} else if (this.name == "PlayerDog3") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "45km/h";
					}
				} else if (this.name == "PlayerDog4") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "55km/h";
					}
				} else if (this.name == "PlayerDog5") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "60km/h";
					}
				}
			} 
			
			else if (counter <= 10) {

			buttonArray [3].SetActive (false);
			buttonArray [1].SetActive (false);
			buttonArray [2].SetActive (false);
			buttonArray [0].SetActive (false);
			buttonArray [4].SetActive (false);
			buttonArray [5].SetActive (false);
			buttonArray [6].SetActive (false);
			buttonArray [7].SetActive (false);
			buttonArray [8].SetActive (false);
			buttonArray [9].SetActive (true);
			buttonArray [10].SetActive (false);

				if (this.name == "PlayerDog1") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "25km/h";
					}
				} else if (this.name == "PlayerDog2") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "45km/h";
					}
				} else if (this.name == "PlayerDog3") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "45km/h";
					}
				} else if (this.name == "PlayerDog4") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "60km/h";
					}
				} else if (this.name == "PlayerDog5") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "75km/h";
					}
				}
			} 
			
			else if (counter <= 11) {

			buttonArray [4].SetActive (false);
			buttonArray [1].SetActive (false);
			buttonArray [2].SetActive (false);
			buttonArray [3].SetActive (false);
			buttonArray [0].SetActive (false);
			buttonArray [5].SetActive (false);
			buttonArray [6].SetActive (false);
			buttonArray [7].SetActive (false);
			buttonArray [8].SetActive (false);
			buttonArray [9].SetActive (false);
			buttonArray [10].SetActive (true);

				if (this.name == "PlayerDog1") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "30km/h";
					}
				} else if (this.name == "PlayerDog2") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "50km/h";
					}
				} else if (this.name == "PlayerDog3") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "50km/h";
					}
				} else if (this.name == "PlayerDog4") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "70km/h";
					}
				} else if (this.name == "PlayerDog5") {
					if (GameObject.Find ("Speed")) {
						GameObject.Find ("Speed").GetComponent<Text> ().text = "90km/h";
					}
				}
			} 

		}

		// Unlike the button bands, this switch runs even when Start_timer.padle_anim is false.
		if (counter <= 6) {

			if (GameObject.Find ("booster")) {
				// A counter of 6 or below shows the booster at this fixed scale; above 6 it is
				// collapsed to zero.
				GameObject.Find ("booster").GetComponent<RectTransform> ().localScale = new Vector3 (0.95f, 0.725f, 0.5f);
			}

			if (GameObject.Find ("runfaster")) {

				// The guard finds runfaster, but this line looks up speedingup, so both objects
				// are expected to exist together.
				GameObject.Find ("speedingup").GetComponent<Image> ().color = new Color (1,1,1,0);
				GameObject.Find ("runfaster").GetComponent<Image> ().color = new Color (1,1,1,1);
			}
		

		} else { 
		


			// Above 6 the roles swap: the booster is hidden, speedingup is made opaque and
			// runfaster transparent.
			if (GameObject.Find ("booster")) {
				GameObject.Find ("booster").GetComponent<RectTransform> ().localScale = new Vector3 (0, 0, 0);
			}
			if (GameObject.Find ("speedingup")) {
				GameObject.Find ("speedingup").GetComponent<Image> ().color = new Color (1,1,1,1);
				GameObject.Find ("runfaster").GetComponent<Image> ().color = new Color (1,1,1,0);
				}
			}
	}

	/// <summary>
	/// Unity calls this when a press lands on this object's collider. It adds one smoothed-frame
	/// step at the boosted rate, separately from the FixedUpdate progress.
	/// </summary>
	void OnMouseDown (){
		SpeedBool = false;
		passedTime += Time.smoothDeltaTime * (speed+speedAdded);

	}
	/// <summary>
	/// Called on release after a press on this object. It adds one smoothed-frame step at the base
	/// speed, and SpeedBool is rewritten again by the next FixedUpdate.
	/// </summary>
	void OnMouseUp(){
		SpeedBool = true;
		passedTime += Time.smoothDeltaTime * speed;

	}

}
