/*
 * Pays out and shows rewards when the result panel is shown. Unity calls Awake, then OnEnable,
 * then Start. So OnEnable first adds a level-based bonus plus ten coins per whole second of
 * BombDisposeTimer.activationTime to the saved TotalCoins, advances SelectLevel and sends an
 * analytics event. Start then settles bets in bet mode. Trophy, run after a two-second delay,
 * shows a trophy and stars. Both the bets and the trophy read PlayerDogActive.dogposition, where 1
 * and 7 count as first, 2 and 8 as second, and 3 or 9 and above as third.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class MissionComplete : MonoBehaviour {

	public static int missionCompleteBonus;
	public GameObject gold, silver, bronze;
	public GameObject star1, star2, star3;

	void OnEnable()
	{
		missionCompleteBonus = 0;
		// The cast truncates, so 12.7 seconds gives 12 and adds 120 coins.
		int time = (int)BombDisposeTimer.activationTime;
		
		// Level 0 pays 500, level 1 pays 1000, level 2 pays 1500, and levels 3 to 8 pay 2000. Any
		// other value adds nothing.
		if (PlayerPrefs.GetInt ("SelectLevel") == 0) {
			missionCompleteBonus = 500;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + time*10);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 1) {
			missionCompleteBonus = 1000;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + time*10);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 2) {
			missionCompleteBonus = 1500;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + time*10);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 3) {
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + time*10);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 4) {
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + time*10);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 5) {
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + time*10);
		}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 6) {
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + (int)BombDisposeTimer.activationTime*10);
		}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 7) {
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + (int)BombDisposeTimer.activationTime*10);
		}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 8) {
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + (int)BombDisposeTimer.activationTime*10);
		}
		// SelectLevel stops at 8. From 2 it becomes 3, and then the key Level4 is set to 1,
		// because the read happens after the increment.
		if (PlayerPrefs.GetInt ("SelectLevel") < 8) {
			PlayerPrefs.SetInt ("SelectLevel", PlayerPrefs.GetInt ("SelectLevel") + 1);
			PlayerPrefs.SetInt ("Level" + (PlayerPrefs.GetInt ("SelectLevel") + 1), 1);	
		}
		// The event reports TotalCoins after this level's payout.
		Mission_Event ();
		
	}

	void Awake(){
		
		Invoke ("Trophy", 2.0f);		
	}


	void Start () {
		
		Invoke ("Trophy", 2.0f);
		
		if (PlayerPrefs.GetInt ("BetMode") == 1) {
			if(PlayerDogActive.dogposition == 1 || PlayerDogActive.dogposition == 7)
			{
				// player_bid is overwritten with the payout. For first place it is the sum of the
				// other three bids minus the player's bid for each, times 100. For example, bids
				// of 5, 3 and 4 against a player bid of 2 give (3+1+2)*100 = 600.
				Betting.player_bid = ((Betting.greyhound_bid - Betting.player_bid)+(Betting.chart_bid - Betting.player_bid)+(Betting.dbman_bid - Betting.player_bid))*100;
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt ("TotalCoins")+Betting.player_bid);
			}
			else if(PlayerDogActive.dogposition == 2 || PlayerDogActive.dogposition == 8)
			{
				Betting.player_bid = ((Betting.chart_bid - Betting.player_bid)+(Betting.greyhound_bid - Betting.player_bid))*100;
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt ("TotalCoins")+Betting.player_bid);
			}
			else if(PlayerDogActive.dogposition == 3 || PlayerDogActive.dogposition >= 9 )
			{
				Betting.player_bid = (Betting.greyhound_bid - Betting.player_bid)*100;
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt ("TotalCoins")+Betting.player_bid);
			}
			else
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt ("TotalCoins")-100);
		}
	}

	void Trophy()
	{
		
		// Star 1 appears at once, and Wait reveals the others half a second and one second later.
		if (PlayerDogActive.dogposition == 1 || PlayerDogActive.dogposition == 7) {
			gold.SetActive (true);
			silver.SetActive (false);
			bronze.SetActive (false);

			star1.SetActive(true);
			StartCoroutine(Wait(star2,0.5f));
			StartCoroutine(Wait(star3,1f));

			MainMenu_Script.achievement = "achievement_singlerace_winner";

			
		} 
		else if (PlayerDogActive.dogposition == 2 || PlayerDogActive.dogposition == 8) {
			gold.SetActive (false);
			silver.SetActive (true);
			bronze.SetActive (false);

			
			star1.SetActive(true);
			StartCoroutine(Wait(star2,0.5f));
			star3.SetActive(false);
		}
		else if (PlayerDogActive.dogposition == 3 || PlayerDogActive.dogposition >= 9) {
			gold.SetActive (false);
			silver.SetActive (false);
			bronze.SetActive (true);
			
			star1.SetActive(true);
			star2.SetActive(false);
			star3.SetActive(false);
		}

		else{
			// With no placing, only the first star shows, and the trophy objects keep their
			// current state.
			star1.SetActive(true);
		}

	}

	
	/// <summary>
	/// A coroutine that activates obj after sec seconds of scaled game time.
	/// </summary>
	IEnumerator Wait (GameObject obj,float sec) 
	{
		yield return new WaitForSeconds (sec);
		obj.SetActive (true);
	}
	
	
	public void Mission_Event ()
	{
		string eventname = "MissionCompletePanel";
		
		Dictionary<string,object> parameters = new Dictionary<string, object>();
		parameters.Add("coins",PlayerPrefs.GetInt("TotalCoins"));
		
		Analytics.CustomEvent (eventname,parameters);
	}

	
}
