/*
 * Runs the pre-race countdown and starts the race. Start freezes the player and the opponents for
 * the current mode, and FixedUpdate counts timeRemaining down once CameraMovement.startcam is set.
 * OnGUI draws the countdown digits, then "GO!!", and schedules Rabbit, Paddie and off_time by name
 * through Invoke. Paddie sets padle_anim about a second after GO, which lets OnGUI re-enable and
 * play each runner. It also makes FixedUpdate keep the FadeIn element collapsed. off_time then
 * hides the timer and swings the gate, which ends the OnGUI start sequence.
 */
using UnityEngine;

public class Start_timer : MonoBehaviour {
	public static bool start;
	public Vector3 scale;
	/// <summary>
	/// Whole-second part of timeRemaining, truncated toward zero (2.6 becomes 2), and drawn as the
	/// countdown digit.
	/// </summary>
	private int timeint;
	/// <summary>
	/// Reference resolution that the GUI layout is written for; OnGUI scales every label rect from
	/// 1024x768 to the real screen.
	/// </summary>
	public  float originalWidth = 1024f;
	public  float originalHeight = 768f;
	/// <summary>
	/// Starts at 6 seconds and only falls while the camera flag is set; OnGUI's thresholds at 4, 1
	/// and 5 all read this value.
	/// </summary>
	private float timeRemaining = 6f;
	public GUIStyle font;
	public static bool off;
	public bool hidetimer;
	public GameObject Cam;
	public GameObject PlayerDog;
	public GameObject canvas;
	public static string nextLevel;
	/// <summary>
	/// Static and set only by Paddie; it gates both the runners' start in OnGUI and the FadeIn
	/// collapse in FixedUpdate, and Start resets it so a reloaded scene begins frozen.
	/// </summary>
	public static bool padle_anim;
	public static bool rabbit_anim;
	/// <summary>
	/// Resets the shared static flags, then disables the movement scripts of the player and of this
	/// mode's opponents so nobody moves before GO; OnGUI later re-enables the same set per mode.
	/// </summary>
	void Start () {
		rabbit_anim = false;
		padle_anim = false;
		hidetimer = false;
		timeint = 0;
		off = false;
		// Replaces any inspector value with the object tagged "Player"; every mode branch here and
		// in OnGUI uses it.
		PlayerDog = GameObject.FindGameObjectWithTag ("Player");
		//Setting of player ................
		if (LevelSelection_Scriptupdate.modeSelection == "QuickRace" || LevelSelection_Scriptupdate.modeSelection == "HurdleGamePlay") {
			GameObject.Find ("Dalmatian").GetComponent<AIAnimator> ().enabled = false;
			GameObject.Find ("dog 1").GetComponent<AIAnimator> ().enabled = false;
			GameObject.Find ("Chart").GetComponent<AIAnimator> ().enabled = false;
			GameObject.Find ("Dobermann").GetComponent<AIAnimator> ().enabled = false;
			GameObject.Find ("Dobermann1").GetComponent<AIAnimator> ().enabled = false;
			PlayerDog.GetComponent<PlayerAnimator> ().enabled = false;
		}
		// The horse is looked up before use, so this mode still works when no "horseRun 1" object
		// exists.
		if (LevelSelection_Scriptupdate.modeSelection == "DogHors") {
			if (GameObject.Find ("horseRun 1")) {
				GameObject.Find ("horseRun 1").GetComponent<AIAnimator> ().enabled = false;
			}
			PlayerDog.GetComponent<PlayerAnimator> ().enabled = false;
		}
		if (LevelSelection_Scriptupdate.modeSelection == "TigerDog") {
			GameObject.Find ("lion").GetComponent<AIAnimator> ().enabled = false;
			PlayerDog.GetComponent<PlayerAnimator> ().enabled = false;
		}
		// The round stored in PlayerPrefs by Tournament_Rounds picks the field: each later round
		// drops one more opponent from the front of the list, so round 1 freezes five and round 5
		// only Dobermann1; any other value freezes nobody.
		if (LevelSelection_Scriptupdate.modeSelection == "Tournament") {
			if (PlayerPrefs.GetInt ("round") == 1) {
				GameObject.Find ("Dalmatian").GetComponent<AIAnimator> ().enabled = false;
				GameObject.Find ("dog 1").GetComponent<AIAnimator> ().enabled = false;
				GameObject.Find ("Chart").GetComponent<AIAnimator> ().enabled = false;
				GameObject.Find ("Dobermann").GetComponent<AIAnimator> ().enabled = false;
				GameObject.Find ("Dobermann1").GetComponent<AIAnimator> ().enabled = false;
				PlayerDog.GetComponent<PlayerAnimator> ().enabled = false;
			}
			if (PlayerPrefs.GetInt ("round") == 2) {
				GameObject.Find ("dog 1").GetComponent<AIAnimator> ().enabled = false;
				GameObject.Find ("Chart").GetComponent<AIAnimator> ().enabled = false;
				GameObject.Find ("Dobermann").GetComponent<AIAnimator> ().enabled = false;
				GameObject.Find ("Dobermann1").GetComponent<AIAnimator> ().enabled = false;
				PlayerDog.GetComponent<PlayerAnimator> ().enabled = false;
			}
			if (PlayerPrefs.GetInt ("round") == 3) {
				GameObject.Find ("Chart").GetComponent<AIAnimator> ().enabled = false;
				GameObject.Find ("Dobermann").GetComponent<AIAnimator> ().enabled = false;
				GameObject.Find ("Dobermann1").GetComponent<AIAnimator> ().enabled = false;
				PlayerDog.GetComponent<PlayerAnimator> ().enabled = false;
			}
			if (PlayerPrefs.GetInt ("round") == 4) {
				GameObject.Find ("Dobermann").GetComponent<AIAnimator> ().enabled = false;
				GameObject.Find ("Dobermann1").GetComponent<AIAnimator> ().enabled = false;
				PlayerDog.GetComponent<PlayerAnimator> ().enabled = false;
			}
			if (PlayerPrefs.GetInt ("round") == 5) {
				GameObject.Find ("Dobermann1").GetComponent<AIAnimator> ().enabled = false;
				PlayerDog.GetComponent<PlayerAnimator> ().enabled = false;
			}
			// Only in Tournament mode is the rabbit's animator switched on here, before the
			// countdown ends.
			if (GameObject.Find ("RABBIT").GetComponent<RabbitAnimator> ()) {
				GameObject.Find ("RABBIT").GetComponent<RabbitAnimator> ().enabled = true;
			}
		}
	}

	/// <summary>
	/// In FixedUpdate Time.deltaTime is the fixed timestep, so with a 0.02 s step fifty steps
	/// remove one second from timeRemaining.
	/// </summary>
	void FixedUpdate ()
	{
		if ( CameraMovement.startcam) {
			timeRemaining -= Time.deltaTime;
			timeint = (int)timeRemaining;
		}
		// Once padle_anim is set, every physics step keeps the FadeIn animator off and its scale
		// at zero.
		if (padle_anim) {
			if (GameObject.Find ("FadeIn")) {
				GameObject.Find ("FadeIn").GetComponent<Animator> ().enabled = false;
			}
			if (GameObject.Find ("FadeIn")) {
				GameObject.Find ("FadeIn").GetComponent<RectTransform> ().localScale = new Vector2 (0f, 0f);
			}
		}
	}

	// Invoke for Off Timer.
	void off_time ()
	{
		// Reached by name through Invoke 2.5 seconds after a GO pass; setting hidetimer stops the
		// whole OnGUI block, so the GO label and the repeated runner enabling end here.
		hidetimer = true;
		if (GameObject.Find ("FadeIn")) {
			GameObject.Find ("FadeIn").GetComponent<RectTransform> ().localScale = new Vector2 (0f, 0f);
		}
		if (GameObject.Find ("Start_Gate:pCube2")) {
			// Swings the gate cube to z 180 linearly over 4 seconds, after the local -180 rotation
			// that OnGUI starts at GO.
			iTween.RotateTo (GameObject.Find ("Start_Gate:pCube2"), iTween.Hash ("z", 180f,
				"easetype", iTween.EaseType.linear,
				"time", 4f));
		}
	}

	/// <summary>
	/// Recomputes the scale on every GUI call; for example a 1920x1080 screen gives x 1.875 and y
	/// 1.40625, so the 50x50 label at (462, 334) lands proportionally in the same place.
	/// </summary>
	void OnGUI(){
			scale.x = Screen.width / originalWidth; // calculate hor scale
			scale.y = Screen.height / originalHeight; // calculate vert scale
			scale.z = 1; 
			var svMat = GUI.matrix; // save current matrix
			// substitute matrix - only scale is altered from standard
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		// After off_time sets hidetimer, nothing below runs again and only the matrix is restored.
		if (!hidetimer) {
			// While more than one second remains, digits show only in the range (1, 4]: at 3.4 it
			// draws "3" and at 1.2 it draws "1".
			if (timeRemaining > 1f) {
				start = false;
				if (timeRemaining <= 4f) {
					GUI.Label (new Rect (originalWidth / 2 - 50, originalHeight / 2 - 50, 50, 50), timeint.ToString (), font);
					// Invoke is issued on every GUI call in this range, so many Rabbit calls can
					// be pending at once; each only sets rabbit_anim to true.
					Invoke ("Rabbit", 1.0f);
				}
			} else {
				// This branch runs on every GUI call from the moment timeRemaining reaches 1 until
				// hidetimer is set, so Paddie and off_time are invoked repeatedly; the earliest
				// off_time lands 2.5 seconds after the first GO pass.
				Invoke ("Paddie", 1.0f);
				GUI.Label (new Rect (originalWidth / 2 - 50, originalHeight / 2 - 50, 50, 50), " GO!! ", font);
				Invoke ("off_time", 2.50f);
				canvas.SetActive (true);
				if (GameObject.Find ("FadeIn")) {
					GameObject.Find ("FadeIn").GetComponent<RectTransform> ().localScale = new Vector2 (1f, 1f);
				}

				if (GameObject.Find ("Start_Gate:pCube2")) {
					// No "time" key is passed, so iTween's default duration applies to this local
					// rotation.
					iTween.RotateTo (GameObject.Find ("Start_Gate:pCube2"), iTween.Hash ("z", -180f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
				}
				if (GameObject.Find ("Start_Gate").GetComponent<Animator> ()) {
					// A speed of -1 plays the gate's animator backwards.
					GameObject.Find ("Start_Gate").GetComponent<Animator> ().speed = -1;
				}
				if (LevelSelection_Scriptupdate.modeSelection == "QuickRace" || LevelSelection_Scriptupdate.modeSelection == "HurdleGamePlay") {
					// The runners start only once padle_anim is true, about one second after GO
					// first shows; until then the disabled state from Start holds.
					if (padle_anim) {
						GameObject.Find ("Dalmatian").GetComponent<AIAnimator> ().enabled = true;
						GameObject.Find ("Dalmatian").GetComponent<Animation> ().Play ("run");
						GameObject.Find ("dog 1").GetComponent<AIAnimator> ().enabled = true;
						GameObject.Find ("dog 1").GetComponent<Animation> ().Play ("run");
						GameObject.Find ("Chart").GetComponent<AIAnimator> ().enabled = true;
						GameObject.Find ("Chart").GetComponent<Animation> ().Play ("run");
						GameObject.Find ("Dobermann").GetComponent<AIAnimator> ().enabled = true;
						GameObject.Find ("Dobermann").GetComponent<Animation> ().Play ("run");
						GameObject.Find ("Dobermann1").GetComponent<AIAnimator> ().enabled = true;
						GameObject.Find ("Dobermann1").GetComponent<Animation> ().Play ("run");
						PlayerDog.GetComponent<PlayerAnimator> ().enabled = true;
						PlayerDog.GetComponent<Animation> ().Play ("run");
					} 
				}
				if (LevelSelection_Scriptupdate.modeSelection == "DogHors") {
					if (padle_anim) {
						// The horse plays its own "horseRun" clip while the player uses "run".
						GameObject.Find ("horseRun 1").GetComponent<AIAnimator> ().enabled = true;
						GameObject.Find ("horseRun 1").GetComponent<Animation> ().Play ("horseRun");
						PlayerDog.GetComponent<PlayerAnimator> ().enabled = true;
						PlayerDog.GetComponent<Animation> ().Play ("run");
					}
				}
				if (LevelSelection_Scriptupdate.modeSelection == "TigerDog") {
					if (padle_anim) {
						GameObject.Find ("lion").GetComponent<AIAnimator> ().enabled = true;
						GameObject.Find ("lion").GetComponent<Animation> ().Play ("run");
						PlayerDog.GetComponent<PlayerAnimator> ().enabled = true;
						PlayerDog.GetComponent<Animation> ().Play ("run");
					}
				}
				if (LevelSelection_Scriptupdate.modeSelection == "Tournament") {
					if (padle_anim) {
						// Each round re-enables exactly the opponents that Start froze for that
						// round, and the existence checks skip any opponent not in the scene.
						if (PlayerPrefs.GetInt ("round") == 1) {
							if (GameObject.Find ("Dalmatian")) {
								GameObject.Find ("Dalmatian").GetComponent<AIAnimator> ().enabled = true;
								GameObject.Find ("Dalmatian").GetComponent<Animation> ().Play ("run");
							}
							if (GameObject.Find ("dog 1")) {
								GameObject.Find ("dog 1").GetComponent<AIAnimator> ().enabled = true;
								GameObject.Find ("dog 1").GetComponent<Animation> ().Play ("run");
							}
							if (GameObject.Find ("Chart")) {
								GameObject.Find ("Chart").GetComponent<AIAnimator> ().enabled = true;
								GameObject.Find ("Chart").GetComponent<Animation> ().Play ("run");
							}
							if (GameObject.Find ("Dobermann")) {
								GameObject.Find ("Dobermann").GetComponent<AIAnimator> ().enabled = true;
								GameObject.Find ("Dobermann").GetComponent<Animation> ().Play ("run");
							}
							if (GameObject.Find ("Dobermann1")) {
								GameObject.Find ("Dobermann1").GetComponent<AIAnimator> ().enabled = true;
								GameObject.Find ("Dobermann1").GetComponent<Animation> ().Play ("run");
							}
							PlayerDog.GetComponent<PlayerAnimator> ().enabled = true;
							PlayerDog.GetComponent<Animation> ().Play ("run");
						}
						if (PlayerPrefs.GetInt ("round") == 2) {
							if (GameObject.Find ("dog 1")) {
								GameObject.Find ("dog 1").GetComponent<AIAnimator> ().enabled = true;
								GameObject.Find ("dog 1").GetComponent<Animation> ().Play ("run");
							}
							if (GameObject.Find ("Chart")) {
								GameObject.Find ("Chart").GetComponent<AIAnimator> ().enabled = true;
								GameObject.Find ("Chart").GetComponent<Animation> ().Play ("run");
							}
							if (GameObject.Find ("Dobermann")) {
								GameObject.Find ("Dobermann").GetComponent<AIAnimator> ().enabled = true;
								GameObject.Find ("Dobermann").GetComponent<Animation> ().Play ("run");
							}
							if (GameObject.Find ("Dobermann1")) {
								GameObject.Find ("Dobermann1").GetComponent<AIAnimator> ().enabled = true;
								GameObject.Find ("Dobermann1").GetComponent<Animation> ().Play ("run");
							}
							PlayerDog.GetComponent<PlayerAnimator> ().enabled = true;
							PlayerDog.GetComponent<Animation> ().Play ("run");
						}
						if (PlayerPrefs.GetInt ("round") == 3) {
							if (GameObject.Find ("Chart")) {
								GameObject.Find ("Chart").GetComponent<AIAnimator> ().enabled = true;
								GameObject.Find ("Chart").GetComponent<Animation> ().Play ("run");
							}
							if (GameObject.Find ("Dobermann")) {
								GameObject.Find ("Dobermann").GetComponent<AIAnimator> ().enabled = true;
								GameObject.Find ("Dobermann").GetComponent<Animation> ().Play ("run");
							}
							if (GameObject.Find ("Dobermann1")) {
								GameObject.Find ("Dobermann1").GetComponent<AIAnimator> ().enabled = true;
								GameObject.Find ("Dobermann1").GetComponent<Animation> ().Play ("run");
							}
							PlayerDog.GetComponent<PlayerAnimator> ().enabled = true;
							PlayerDog.GetComponent<Animation> ().Play ("run");
						}
						if (PlayerPrefs.GetInt ("round") == 4) {
							if (GameObject.Find ("Dobermann")) {
								GameObject.Find ("Dobermann").GetComponent<AIAnimator> ().enabled = true;
								GameObject.Find ("Dobermann").GetComponent<Animation> ().Play ("run");
							}
							if (GameObject.Find ("Dobermann1")) {
								GameObject.Find ("Dobermann1").GetComponent<AIAnimator> ().enabled = true;
								GameObject.Find ("Dobermann1").GetComponent<Animation> ().Play ("run");
							}
							PlayerDog.GetComponent<PlayerAnimator> ().enabled = true;
							PlayerDog.GetComponent<Animation> ().Play ("run");
						}
						if (PlayerPrefs.GetInt ("round") == 5) {
							if (GameObject.Find ("Dobermann1")) {
								GameObject.Find ("Dobermann1").GetComponent<AIAnimator> ().enabled = true;
								GameObject.Find ("Dobermann1").GetComponent<Animation> ().Play ("run");
							}
							PlayerDog.GetComponent<PlayerAnimator> ().enabled = true;
							PlayerDog.GetComponent<Animation> ().Play ("run");
						}
					} 
				}
				// Inside this branch timeRemaining is at most 1, so this holds whenever it is
				// reached, and the race camera and FadeIn appear together with GO.
				if (timeRemaining <= 5f) {
					Cam.SetActive (true);
					if (GameObject.Find ("FadeIn")) {
						GameObject.Find ("FadeIn").GetComponent<RectTransform> ().localScale = new Vector2 (1f, 1f);
					}
				}
			}
		}
		GUI.matrix = svMat; // restore matrix
	}
	/// <summary>
	/// Paddie and Rabbit are called only by string through Invoke, so renaming them means changing
	/// those strings too.
	/// </summary>
	void Paddie ()
	{
		padle_anim = true;
	}
	void Rabbit ()
	{
		rabbit_anim = true;
	}
}
