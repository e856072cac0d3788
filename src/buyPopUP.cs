/*
 * Confirms a bike purchase. "Yes" marks the bike at PlayerSelection_Script.BIKEIndex as purchased
 * in PlayerPrefs and deducts its coin price from TotalCoins. "No" changes nothing. Both answers
 * reactivate dogSelection and hide this popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class buyPopUP : MonoBehaviour
{

    public GameObject dogSelection;
	public Text dogPriceText;
	public static int BIKECost;

    void Start()
    {


    }



    public void BtnController(string btnName)
    {
        switch (btnName)
		{
		case "Yes":
                
			PlayerPrefs.SetInt("isBIKE" + PlayerSelection_Script.BIKEIndex + "Purchased", 1);
			// Prices by index are 1 for 1000, 2 for 3000, 3 for 5000 and 4 for 10000. Any other
			// index is still marked purchased, but no coins are deducted.
			if (PlayerSelection_Script.BIKEIndex == 1) {
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 1000);
			}
			if (PlayerSelection_Script.BIKEIndex == 2) {
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3000);
			}
			if (PlayerSelection_Script.BIKEIndex == 3) {
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 5000);
			}
			if (PlayerSelection_Script.BIKEIndex == 4) {
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 10000);
			}
			Debug.Log ("Yes :" + PlayerSelection_Script.BIKEIndex);
                dogSelection.SetActive(true);
                this.gameObject.SetActive(false);
                break;
            case "No":
                dogSelection.SetActive(true);
                this.gameObject.SetActive(false);
                break;
                

        }
    }

}
