/*
 * Runs a selection screen where the player steps through five entries, each a pair of objects in
 * BIKEMeshObjs and Char picked by the shared static BIKEIndex, and then buys or plays the current
 * one. Ownership is stored in PlayerPrefs under "isBIKE" + index + "Purchased", and coins under
 * "TotalCoins". Update re-reads both every frame to switch between the Play button and the Buy and
 * video pair. BtnController routes every UI button to navigation, purchase checks, scene-name
 * choice or the inventory layout. Play shrinks objects and shifts the chosen mesh, and
 * InventoryBack or BackInventory undo those steps.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;
using UnityEngine.Analytics;
using GoogleMobileAds.Api;


public class PlayerSelection_Script : MonoBehaviour {

		/// <summary>
		/// The Play button and the Buy and video pair are toggled as opposites by OnEnable, Update
		/// and showBIKEINFO, so only one side is visible at a time.
		/// </summary>
		public GameObject buyButton;
		public GameObject playButton;
		public GameObject videobutton;
		/// <summary>
		/// Reassigned to this object in OnEnable, so any value set in the inspector is replaced
		/// once the component is enabled.
		/// </summary>
		public GameObject dogSelection;

		public GameObject buyPopUpSuccess;
		public GameObject buyPopUpFailed;
		public GameObject MyCamera;
		public GameObject loading;
		/// <summary>
		/// Set by showBIKEINFO to "dog1" through "dog5" to match the current index.
		/// </summary>
		public string animation_name;
		public static string loadedLevelName = null;

		public GameObject menuObj;
		public GameObject menuObj1;

		/// <summary>
		/// Static, so the selection survives disabling this screen and is shared with any other
		/// class that reads it; Update's display chain handles the values 0 to 4.
		/// </summary>
		public static int BIKEIndex;
		/// <summary>
		/// Parallel to BIKEMeshObjs: element i in each array belongs to the same selection index,
		/// and Update indexes both up to 4, so each needs at least five elements.
		/// </summary>
		public GameObject[] Char;
		public GameObject[] BIKEMeshObjs;
		public Text BIKEPriceDisplayText;
		public Text headingText;
		public Text totalScore;
		public Text infoText;

		/// <summary>
		/// Speed indicators; showBIKEINFO turns on one per entry, except index 4, which turns on
		/// both fastest and fastestz.
		/// </summary>
		public GameObject fast;
		public GameObject faster;
		public GameObject fastes;
		public GameObject fastest;
		public GameObject  fastestz;

	    /// <summary>
	    /// Panel opened by the Play case and closed again by the Play, Inventory, InventoryBack and
	    /// BackInventory paths.
	    /// </summary>
	    public GameObject inventory;

		public GameObject doganim;
		public GameObject menudog;

		public GameObject doggy;


	/// <summary>
	/// Unity calls Start once, after the first OnEnable. Setting timeScale to 1 makes animation and
	/// physics run at normal speed even if time was paused before this screen opened.
	/// </summary>
	void Start()
	{
		
		Time.timeScale = 1;
		doganim.SetActive (true);

		// The five flags "GO1" to "GO5" are zeroed when the screen first starts and again on every
		// enable.
		PlayerPrefs.SetInt ("GO1", 0);
		PlayerPrefs.SetInt ("GO2", 0);
		PlayerPrefs.SetInt ("GO3", 0);
		PlayerPrefs.SetInt ("GO4", 0);
		PlayerPrefs.SetInt ("GO5", 0);

		// Find runs twice here: once to test that an active "banner" object exists, and once to
		// fetch its ad component.
		if (GameObject.Find ("banner")) {

			GameObject.Find ("banner").GetComponent<GoogleMobileAdsDemoScript> ().ShowBanner ();
		}



	}

	/// <summary>
	/// Runs every time this object becomes active, including when the buyBack case reactivates
	/// dogSelection.
	/// </summary>
	void OnEnable () {

		// Entry 0 is marked as owned on every enable, which matches showBIKEINFO showing Play for
		// it without a check and purchaseBIKEs having no case 0.
		PlayerPrefs.SetInt ("isBIKE" + 0 + "Purchased", 1);

		PlayerPrefs.SetInt ("GO1", 0);
		PlayerPrefs.SetInt ("GO2", 0);
		PlayerPrefs.SetInt ("GO3", 0);
		PlayerPrefs.SetInt ("GO4", 0);
		PlayerPrefs.SetInt ("GO5", 0);
			dogSelection = this.gameObject;
			// When the free entry is selected the method returns here, so the button refresh, the
			// doganim activation and both ad requests below are skipped; Update still sets the
			// buttons on the next frame.
			if (PlayerSelection_Script.BIKEIndex == 0) {
				return;
			}

			if (PlayerPrefs.GetInt ("isBIKE" + BIKEIndex + "Purchased") == 1) {
	
				playButton.SetActive (true);
				buyButton.SetActive (false);
				videobutton.SetActive (false);
			} else {

				buyButton.SetActive (true);
				playButton.SetActive (false);
				videobutton.SetActive (true);
			}

		doganim.SetActive (true);
		if(!doganim.activeInHierarchy){
			doganim.SetActive (true);
		}




		// Requests an interstitial and a banner; the Play case later shows the interstitial and
		// InventoryBack shows the banner, each only when its host object is found.
		if (GameObject.Find ("newadmob")) {

			GameObject.Find ("newadmob").GetComponent<GoogleInterstitial1> ().RequestInterstitial ();
		}

		if (GameObject.Find ("banner")) {

			GameObject.Find ("banner").GetComponent<GoogleMobileAdsDemoScript> ().RequestBanner ();
		}

	
	}

	/// <summary>
	/// Each frame the button state is recomputed from PlayerPrefs, so a purchase stored elsewhere
	/// brings up Play without any call back into this script. Example: with BIKEIndex 3 and
	/// "isBIKE3Purchased" equal to 1, Play is shown and Buy and video are hidden.
	/// </summary>
	void Update(){

		Debug.Log (PlayerSelection_Script.BIKEIndex);
		if (PlayerPrefs.GetInt ("isBIKE" + BIKEIndex + "Purchased") == 1) {

			playButton.SetActive (true);
			buyButton.SetActive (false);
			videobutton.SetActive (false);
		} else {

			buyButton.SetActive (true);
			playButton.SetActive (false);
			videobutton.SetActive (true);
		}
		// Appending string.Empty turns the stored coin total into text; a missing key reads as 0.
		totalScore.text = PlayerPrefs.GetInt ("TotalCoins") + string.Empty;

		// Escape turns the menu back on and deactivates this screen.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			menuObj.SetActive (true);
			this.gameObject.SetActive (false);
		}

		// Shows only the mesh and character at BIKEIndex and hides the other four of each. For an
		// index outside 0 to 4 no branch runs, so visibility stays as it was.
		if (BIKEIndex == 0) {
		
			BIKEMeshObjs [0].SetActive (true);
			Char [0].SetActive (true);
			BIKEMeshObjs [1].SetActive (false);
			BIKEMeshObjs [2].SetActive (false);
			BIKEMeshObjs [3].SetActive (false);
			BIKEMeshObjs [4].SetActive (false);

			Char [1].SetActive (false);
			Char [2].SetActive (false);
			Char [3].SetActive (false);
			Char [4].SetActive (false);

		} else if (BIKEIndex == 1) {
			BIKEMeshObjs [1].SetActive (true);
			Char [1].SetActive (true);
			BIKEMeshObjs [2].SetActive (false);
			BIKEMeshObjs [3].SetActive (false);
			BIKEMeshObjs [0].SetActive (false);
			BIKEMeshObjs [4].SetActive (false);

			Char [0].SetActive (false);
			Char [2].SetActive (false);
			Char [3].SetActive (false);
			Char [4].SetActive (false);
		} else if (BIKEIndex == 2) {
			BIKEMeshObjs [2].SetActive (true);
			Char [2].SetActive (true);
			BIKEMeshObjs [3].SetActive (false);
			BIKEMeshObjs [1].SetActive (false);
			BIKEMeshObjs [0].SetActive (false);
			BIKEMeshObjs [4].SetActive (false);

			Char [0].SetActive (false);
			Char [1].SetActive (false);
			Char [3].SetActive (false);
			Char [4].SetActive (false);
		} else if (BIKEIndex == 3) {
			BIKEMeshObjs [3].SetActive (true);
			Char [3].SetActive (true);
			BIKEMeshObjs [4].SetActive (false);
			BIKEMeshObjs [2].SetActive (false);
			BIKEMeshObjs [1].SetActive (false);
			BIKEMeshObjs [0].SetActive (false);
			Char [1].SetActive (false);
			Char [2].SetActive (false);
			Char [0].SetActive (false);
			Char [4].SetActive (false);
		} else if (BIKEIndex == 4) {
			BIKEMeshObjs [4].SetActive (true);
			Char [4].SetActive (true);
			BIKEMeshObjs [3].SetActive (false);
			BIKEMeshObjs [2].SetActive (false);
			BIKEMeshObjs [1].SetActive (false);
			BIKEMeshObjs [0].SetActive (false);
			Char [1].SetActive (false);
			Char [2].SetActive (false);
			Char [3].SetActive (false);
			Char [0].SetActive (false);

		}

		// On Escape the application is asked to quit and 0 is stored under "Entry".
		if (Input.GetKeyUp (KeyCode.Escape)) { 
			Application.Quit ();
			PlayerPrefs.SetInt ("Entry", 0);
		}



	}

		/// <summary>
		/// Handles every UI button, keyed by the string each button passes; a name that matches no
		/// case does nothing.
		/// </summary>
		public void BtnController(string btnName){
				switch (btnName) {
				case "Next":
						showNextBIKE ();
						break;

				case "Previous":
						showPreviousBIKE ();
						break;

				case "Play":
					

				// The interstitial is shown before the layout changes, and only when an active
				// "newadmob" object exists.
				if (GameObject.Find ("newadmob")) {

					GameObject.Find ("newadmob").GetComponent<GoogleInterstitial1> ().ShowInterstitial ();
				}

				inventory.SetActive (true);

				// Scaling to zero hides "Characters" but leaves it active, so the GameObject.Find
				// in InventoryBack, which skips inactive objects, can still locate it and restore
				// scale 1.
				if (GameObject.Find ("Characters")) {
					GameObject.Find ("Characters").transform.localScale = new Vector3 (0f, 0f, 0f);
				}
				

				// The selected mesh is turned to -200 degrees around Y and moved 15 units back on
				// local Z. InventoryBack and BackInventory add the 15 back and set -240, so each
				// Play needs one matching return or Z drifts. Example: z 10 becomes -5, then 10
				// again.
				if(BIKEIndex == 0){

						BIKEMeshObjs[0].transform.localEulerAngles = new Vector3 (0, -200, 0);
						BIKEMeshObjs[0].transform.localPosition = new Vector3 (BIKEMeshObjs[0].transform.localPosition.x, BIKEMeshObjs[0].transform.localPosition.y, BIKEMeshObjs[0].transform.localPosition.z - 15);
				}else if(BIKEIndex == 1){
						BIKEMeshObjs[1].transform.localEulerAngles = new Vector3 (0, -200, 0);
						BIKEMeshObjs[1].transform.localPosition = new Vector3 (BIKEMeshObjs[1].transform.localPosition.x, BIKEMeshObjs[1].transform.localPosition.y, BIKEMeshObjs[1].transform.localPosition.z - 15);
				}else if(BIKEIndex == 2){
						BIKEMeshObjs[2].transform.localEulerAngles = new Vector3 (0, -200, 0);
						BIKEMeshObjs[2].transform.localPosition = new Vector3 (BIKEMeshObjs[2].transform.localPosition.x, BIKEMeshObjs[2].transform.localPosition.y, BIKEMeshObjs[2].transform.localPosition.z - 15);
				}else if(BIKEIndex == 3){
						BIKEMeshObjs[3].transform.localEulerAngles = new Vector3 (0, -200, 0);
						BIKEMeshObjs[3].transform.localPosition = new Vector3 (BIKEMeshObjs[3].transform.localPosition.x, BIKEMeshObjs[3].transform.localPosition.y, BIKEMeshObjs[3].transform.localPosition.z - 15);
				}else if(BIKEIndex == 4){
						BIKEMeshObjs[4].transform.localEulerAngles = new Vector3 (0, -200, 0);
						BIKEMeshObjs[4].transform.localPosition = new Vector3 (BIKEMeshObjs[4].transform.localPosition.x, BIKEMeshObjs[4].transform.localPosition.y, BIKEMeshObjs[4].transform.localPosition.z - 15);
				}
	
				// Like "Characters", these UI elements are shrunk to zero rather than deactivated,
				// so InventoryBack can still find them and rescale them.
				if (GameObject.Find("earnedcash")) {
					GameObject.Find("earnedcash").GetComponent<RectTransform>().localScale = new Vector2(0f,0f);
				}


				if (GameObject.Find("adbutton")) {
					GameObject.Find("adbutton").GetComponent<RectTransform>().localScale = new Vector2(0f,0f);
				}


				if (GameObject.Find("bgtext")) {
					GameObject.Find("bgtext").GetComponent<RectTransform>().localScale = new Vector2(0f,0f);
				}


				DogSelected_Event ();

				loading.SetActive(true);


						// Scene choice: HurdleMode 1 gives "HurdleGamePlay", any other value gives
						// "GamePlay 3", and TrainningSession 1 overrides both. Example: HurdleMode
						// 1 with TrainningSession 1 ends as "Training Session".
						if(PlayerPrefs.GetInt ("HurdleMode") != 1) {

							LevelSelection_Scriptupdate.loadedLevelName = "GamePlay 3";

				}
						if (PlayerPrefs.GetInt ("HurdleMode") == 1) {

						LevelSelection_Scriptupdate.loadedLevelName = "HurdleGamePlay";
				
				}

				if (PlayerPrefs.GetInt ("TrainningSession") == 1) {

					LevelSelection_Scriptupdate.loadedLevelName = "Training Session";

				}


            // Sends the inventory analytics event after the scene name is chosen, then closes the
            // inventory panel.
            InvoSelected_Event ();

             inventory.SetActive (false);




			
					
				break;

			// Only checks whether the player can afford the entry; purchaseBIKEs opens a popup and
			// takes no coins here.
			case "Buy":
				purchaseBIKEs();
				break;

			// Closes the failure popup and reactivates this screen, which runs OnEnable again.
			case "buyBack":
				buyPopUpFailed.SetActive(false);
				dogSelection.SetActive(true);
				doganim.SetActive(true);
				break;

			// Returns to the menu: both menu objects and menudog are shown, and this screen and
			// doganim are hidden.
			case "Back":
				
				menuObj.SetActive(true);
				this.gameObject.SetActive(false);
				menuObj1.SetActive(true);
				doganim.SetActive(false);
				menudog.SetActive(true);
				break;

	

			// Uses the same scene-name choice as Play, but without the interstitial, the
			// DogSelected event or the mesh and layout changes.
			case "Inventory":

		
		

				loading.SetActive (true);



				if (PlayerPrefs.GetInt ("HurdleMode") != 1) {

					LevelSelection_Scriptupdate.loadedLevelName = "GamePlay 3";

				}
				if (PlayerPrefs.GetInt ("HurdleMode") == 1) {

					LevelSelection_Scriptupdate.loadedLevelName = "HurdleGamePlay";

				}

				if (PlayerPrefs.GetInt ("TrainningSession") == 1) {

					LevelSelection_Scriptupdate.loadedLevelName = "Training Session";

				}


				InvoSelected_Event ();

				inventory.SetActive (false);

		
			



				break;

			// Undoes the Play layout. It restores "Characters", moves the mesh 15 units forward at
			// -240 degrees, and sets the UI scales to fixed values. It then hides this screen and
			// shows doggy and the banner.
			case "InventoryBack":
				
				inventory.SetActive(false);

				if (GameObject.Find ("Characters")) {
					GameObject.Find ("Characters").transform.localScale = new Vector3 (1f, 1f, 1f);
				}


					if(BIKEIndex == 0){
						BIKEMeshObjs[0].transform.localPosition = new Vector3 (BIKEMeshObjs[0].transform.localPosition.x, BIKEMeshObjs[0].transform.localPosition.y, BIKEMeshObjs[0].transform.localPosition.z + 15);
						BIKEMeshObjs[0].transform.localEulerAngles = new Vector3 (0, -240, 0);
					}else if(BIKEIndex == 1){
						BIKEMeshObjs[1].transform.localEulerAngles = new Vector3 (0, -240, 0);
						BIKEMeshObjs[1].transform.localPosition = new Vector3 (BIKEMeshObjs[1].transform.localPosition.x, BIKEMeshObjs[1].transform.localPosition.y, BIKEMeshObjs[1].transform.localPosition.z + 15);
					}else if(BIKEIndex == 2){
						BIKEMeshObjs[2].transform.localEulerAngles = new Vector3 (0, -240, 0);
						BIKEMeshObjs[2].transform.localPosition = new Vector3 (BIKEMeshObjs[2].transform.localPosition.x, BIKEMeshObjs[2].transform.localPosition.y, BIKEMeshObjs[2].transform.localPosition.z + 15);
					}else if(BIKEIndex == 3){
						BIKEMeshObjs[3].transform.localEulerAngles = new Vector3 (0, -240, 0);
						BIKEMeshObjs[3].transform.localPosition = new Vector3 (BIKEMeshObjs[3].transform.localPosition.x, BIKEMeshObjs[3].transform.localPosition.y, BIKEMeshObjs[3].transform.localPosition.z + 15);
					}else if(BIKEIndex == 4){
						BIKEMeshObjs[4].transform.localEulerAngles = new Vector3 (0, -240, 0);
						BIKEMeshObjs[4].transform.localPosition = new Vector3 (BIKEMeshObjs[4].transform.localPosition.x, BIKEMeshObjs[4].transform.localPosition.y, BIKEMeshObjs[4].transform.localPosition.z + 15);
					}

				if (GameObject.Find("earnedcash")) {
					GameObject.Find("earnedcash").GetComponent<RectTransform>().localScale = new Vector2(1f,1f);
				}

				if (GameObject.Find("adbutton")) {
					// These literal scales are the only record here of the elements' normal size;
					// if the scene layout changes they have to change with it, or the elements
					// return at a different size.
					GameObject.Find("adbutton").GetComponent<RectTransform>().localScale = new Vector2(0.3175399f,1.5f);
				}

				if (GameObject.Find("bgtext")) {
					GameObject.Find("bgtext").GetComponent<RectTransform>().localScale = new Vector2(0.1628715f,0.09035034f);
				}


				dogSelection.SetActive(false);
				doggy.SetActive(true);

				if (GameObject.Find ("banner")) {

					GameObject.Find ("banner").GetComponent<GoogleMobileAdsDemoScript> ().ShowBanner ();
				}

				break;

			// Moves an active "Betting" object to local position (0, 0).
			case "EnableBetting":

				if (GameObject.Find ("Betting")) {
					GameObject.Find ("Betting").GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
				}


				break;


				

			}

			}

	/// <summary>
	/// Advances with wraparound: with five meshes, index 4 becomes 5, which is past 4 and resets to
	/// 0. Only the new mesh is activated here; Update hides the others on the next frame.
	/// </summary>
	public void showNextBIKE(){
		
		BIKEIndex = BIKEIndex + 1;
		if (BIKEIndex > BIKEMeshObjs.Length - 1) {
			BIKEIndex = 0;
		}
		
		for (int i = 0; i <= BIKEMeshObjs.Length - 1; i++) {
			
		}
		
		BIKEMeshObjs[BIKEIndex].SetActive(true);
		
		showBIKEINFO();
		
	}
	
	/// <summary>
	/// Steps back with wraparound: index 0 becomes -1 and jumps to Length - 1, which is 4 with five
	/// meshes.
	/// </summary>
	public void showPreviousBIKE(){
		
		BIKEIndex = BIKEIndex - 1;
		
		if (BIKEIndex < 0) {
			BIKEIndex = BIKEMeshObjs.Length - 1;
		}
		
		for (int i = 0; i <= BIKEMeshObjs.Length - 1; i++) {
			
		}
		
		BIKEMeshObjs[BIKEIndex].SetActive(true);
		
		showBIKEINFO();
		
	}
	
	/// <summary>
	/// Fills the info panel for the current index: the name, speed text, price, speed indicators,
	/// button state and three percentage labels found by name. Entry 0 always shows Play; the
	/// others read ownership from PlayerPrefs, with a missing key counting as 0.
	/// </summary>
	private void showBIKEINFO(){
		
		switch (BIKEIndex) {
	
		case 0:


			animation_name = "dog1";


			infoText.text = "Speed  :  Medium"; 
			headingText.text = "Midnight";
			BIKEPriceDisplayText.text = ": Free";

			fast.SetActive(true);
			faster.SetActive(false);
			fastes.SetActive(false);
			fastest.SetActive(false);
			fastestz.SetActive(false);

			playButton.SetActive (true);
			buyButton.SetActive (false);
			videobutton.SetActive (false);



			// Each label is looked up by name and written only if an active object with that name
			// exists.
			if (GameObject.Find("Sppercent")) {
				GameObject.Find("Sppercent").GetComponent<Text>().text = "30%";
			}


			if (GameObject.Find("Spercent")) {
				GameObject.Find("Spercent").GetComponent<Text>().text = "40%";
			}


			if (GameObject.Find("Epercent")) {
				GameObject.Find("Epercent").GetComponent<Text>().text = "20%";
			}







			break;


		case 1:


			animation_name = "dog2";



			infoText.text = "Speed  :  Fast"; 
			headingText.text = "Angus";
			BIKEPriceDisplayText.text = ": 1000$";


			fast.SetActive(false);
			faster.SetActive(true);
			fastes.SetActive(false);
			fastest.SetActive(false);
			fastestz.SetActive(false);

			if (PlayerPrefs.GetInt ("isBIKE" + BIKEIndex + "Purchased", 0) == 1) {


				playButton.SetActive (true);
				buyButton.SetActive (false);
				videobutton.SetActive (false);
			} else {

				buyButton.SetActive (true);
				playButton.SetActive (false);
				videobutton.SetActive (true);
			}



	

			if (GameObject.Find("Sppercent")) {
				GameObject.Find("Sppercent").GetComponent<Text>().text = "50%";
			}


			if (GameObject.Find("Spercent")) {
				GameObject.Find("Spercent").GetComponent<Text>().text = "50%";
			}


			if (GameObject.Find("Epercent")) {
				GameObject.Find("Epercent").GetComponent<Text>().text = "30%";
			}







			break;


		case 2:


			animation_name = "dog3";

			infoText.text = "Speed  :  Faster";
			headingText.text = "Sampson";
			BIKEPriceDisplayText.text = ": 3000$";

			fast.SetActive(false);
			faster.SetActive(false);
			fastes.SetActive(true);
			fastest.SetActive(false);
			fastestz.SetActive(false);


			if (PlayerPrefs.GetInt ("isBIKE" + BIKEIndex + "Purchased", 0) == 1) {


				playButton.SetActive (true);
				buyButton.SetActive (false);
				videobutton.SetActive (false);
			} else {

				buyButton.SetActive (true);
				playButton.SetActive (false);
				videobutton.SetActive (true);
			}




		

			if (GameObject.Find("Sppercent")) {
				GameObject.Find("Sppercent").GetComponent<Text>().text = "50%";
			}


			if (GameObject.Find("Spercent")) {
				GameObject.Find("Spercent").GetComponent<Text>().text = "70%";
			}


			if (GameObject.Find("Epercent")) {
				GameObject.Find("Epercent").GetComponent<Text>().text = "50%";
			}


			break;



		case 3:


			animation_name = "dog4";




			infoText.text = "Speed  :  Fastest"; 
			headingText.text = "Horns";
			BIKEPriceDisplayText.text = ": 5000$";


			fast.SetActive(false);
			faster.SetActive(false);
			fastes.SetActive(false);
			fastest.SetActive(true);
			fastestz.SetActive(false);

			if (PlayerPrefs.GetInt ("isBIKE" + BIKEIndex + "Purchased", 0) == 1) {


				playButton.SetActive (true);
				buyButton.SetActive (false);
				videobutton.SetActive (false);
			} else {

				buyButton.SetActive (true);
				playButton.SetActive (false);
				videobutton.SetActive (true);
			}




		

			if (GameObject.Find("Sppercent")) {
				GameObject.Find("Sppercent").GetComponent<Text>().text = "70%";
			}


			if (GameObject.Find("Spercent")) {
				GameObject.Find("Spercent").GetComponent<Text>().text = "60%";
			}


			if (GameObject.Find("Epercent")) {
				GameObject.Find("Epercent").GetComponent<Text>().text = "50%";
			}


			break;


		// Index 4 is the only case that turns on two speed indicators.
		case 4:


			animation_name = "dog5";




			infoText.text = "Speed  :  Fastest"; 
			headingText.text = "Bully";
			BIKEPriceDisplayText.text = ": 10000$";


			fast.SetActive(false);
			faster.SetActive(false);
			fastes.SetActive(false);
			fastest.SetActive(true);
			fastestz.SetActive(true);

			if (PlayerPrefs.GetInt ("isBIKE" + BIKEIndex + "Purchased", 0) == 1) {


				playButton.SetActive (true);
				buyButton.SetActive (false);
				videobutton.SetActive (false);
			} else {

				buyButton.SetActive (true);
				playButton.SetActive (false);
				videobutton.SetActive (true);
			}



		

			if (GameObject.Find("Sppercent")) {
				GameObject.Find("Sppercent").GetComponent<Text>().text = "90%";
			}


			if (GameObject.Find("Spercent")) {
				GameObject.Find("Spercent").GetComponent<Text>().text = "90%";
			}


			if (GameObject.Find("Epercent")) {
				GameObject.Find("Epercent").GetComponent<Text>().text = "100%";
			}


			break;





		}   }
	
	/// <summary>
	/// Compares the coin balance with the entry's price of 1000, 3000, 5000 or 10000. With enough
	/// coins it sets buyPopUP.BIKECost to the price and opens the success popup, otherwise the
	/// failed one; both hide this screen. Example: 2500 coins at index 2 fails, since 2500 &lt;
	/// 3000. Index 0 matches no case, so nothing happens.
	/// </summary>
	private void purchaseBIKEs(){
		
		print("purchaseDog Index:" + BIKEIndex);
		switch(BIKEIndex){
			
		case 1:
			if (PlayerPrefs.GetInt ("TotalCoins") >= 1000) {
				buyPopUP.BIKECost = 1000;
				buyPopUpSuccess.SetActive (true);
				dogSelection.SetActive (false);
			} else {
				buyPopUpFailed.SetActive (true);
				dogSelection.SetActive (false);
			}
			
			break;

		case 2:
			if (PlayerPrefs.GetInt ("TotalCoins") >= 3000) {
				buyPopUP.BIKECost = 3000;
				buyPopUpSuccess.SetActive (true);
				dogSelection.SetActive (false);
			} else {
				buyPopUpFailed.SetActive (true);
				dogSelection.SetActive (false);
			}
			
			break;

		case 3:
			if (PlayerPrefs.GetInt ("TotalCoins") >= 5000) {
				buyPopUP.BIKECost = 5000;
				buyPopUpSuccess.SetActive (true);
				dogSelection.SetActive (false);
			} else {
				buyPopUpFailed.SetActive (true);
				dogSelection.SetActive (false);
			}
			
			break;

		case 4:
			if (PlayerPrefs.GetInt ("TotalCoins") >= 10000) {
				buyPopUP.BIKECost = 10000;
				buyPopUpSuccess.SetActive (true);
				dogSelection.SetActive (false);
			} else {
				buyPopUpFailed.SetActive (true);
				dogSelection.SetActive (false);
			}
			
			break;


		



		}



	}

	/// <summary>
	/// Makes the same return as the InventoryBack case but leaves the UI element scales and the
	/// banner unchanged.
	/// </summary>
	public void BackInventory(){



			inventory.SetActive(false);

			if (GameObject.Find ("Characters")) {
				GameObject.Find ("Characters").transform.localScale = new Vector3 (1f, 1f, 1f);
			}


			if(BIKEIndex == 0){
				BIKEMeshObjs[0].transform.localPosition = new Vector3 (BIKEMeshObjs[0].transform.localPosition.x, BIKEMeshObjs[0].transform.localPosition.y, BIKEMeshObjs[0].transform.localPosition.z + 15);
				BIKEMeshObjs[0].transform.localEulerAngles = new Vector3 (0, -240, 0);
			}else if(BIKEIndex == 1){
				BIKEMeshObjs[1].transform.localEulerAngles = new Vector3 (0, -240, 0);
				BIKEMeshObjs[1].transform.localPosition = new Vector3 (BIKEMeshObjs[1].transform.localPosition.x, BIKEMeshObjs[1].transform.localPosition.y, BIKEMeshObjs[1].transform.localPosition.z + 15);
			}else if(BIKEIndex == 2){
				BIKEMeshObjs[2].transform.localEulerAngles = new Vector3 (0, -240, 0);
				BIKEMeshObjs[2].transform.localPosition = new Vector3 (BIKEMeshObjs[2].transform.localPosition.x, BIKEMeshObjs[2].transform.localPosition.y, BIKEMeshObjs[2].transform.localPosition.z + 15);
			}else if(BIKEIndex == 3){
				BIKEMeshObjs[3].transform.localEulerAngles = new Vector3 (0, -240, 0);
				BIKEMeshObjs[3].transform.localPosition = new Vector3 (BIKEMeshObjs[3].transform.localPosition.x, BIKEMeshObjs[3].transform.localPosition.y, BIKEMeshObjs[3].transform.localPosition.z + 15);
			}else if(BIKEIndex == 4){
				BIKEMeshObjs[4].transform.localEulerAngles = new Vector3 (0, -240, 0);
				BIKEMeshObjs[4].transform.localPosition = new Vector3 (BIKEMeshObjs[4].transform.localPosition.x, BIKEMeshObjs[4].transform.localPosition.y, BIKEMeshObjs[4].transform.localPosition.z + 15);
			}


			dogSelection.SetActive(false);

				doggy.SetActive(true);


		}

		/// <summary>
		/// Sets "GamePlay 3" whatever HurdleMode and TrainningSession hold.
		/// </summary>
		public void ActivateInventory(){
			
			loading.SetActive(true);
			
			LevelSelection_Scriptupdate.loadedLevelName = "GamePlay 3";

			inventory.SetActive(false);
		}


		/// <summary>
		/// Sends a "DogSelected" Unity Analytics custom event with the current coin total; the Play
		/// case calls it.
		/// </summary>
		public void DogSelected_Event() {

				string eventname = "DogSelected";
				Dictionary<string, object> eventparameters = new Dictionary<string, object>();
				eventparameters.Add("coins", PlayerPrefs.GetInt ("TotalCoins"));
				Analytics.CustomEvent(eventname, eventparameters);

		}

		/// <summary>
		/// Built the same way as DogSelected_Event but under the name "InvoSelected"; the Play and
		/// Inventory cases call it.
		/// </summary>
		public void InvoSelected_Event() {

			string eventname = "InvoSelected";
			Dictionary<string, object> eventparameters = new Dictionary<string, object>();
			eventparameters.Add("coins", PlayerPrefs.GetInt ("TotalCoins"));
			Analytics.CustomEvent(eventname, eventparameters);

		}

}
