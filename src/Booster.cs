/*
 * Contains the button handlers for a speed booster and its purchase. SpeedBooster writes
 * PlayerAnimator's static speed values and sends "SpeedCheck" to every active child under
 * "PlayerDogs". It then sets the static booster flag and disables the booster button. AddBooster
 * takes 100 coins from the "TotalCoins" preference to enable the button again. BackSwitching and
 * SideSwitching stop and restart the player's repeating ResetPos call.
 */
using UnityEngine;

public class Booster : MonoBehaviour
{

    public static bool booster = false;


    // Use this for initialization
    void Start()
    {
        booster = false;
    }

    // Update is called once per frame
    void Update()
    {

    }


    public void SpeedBooster()
    {
        // These static values are set before SpeedCheck is sent, so each dog reads the new speed
        // when it handles the message.
        PlayerAnimator.counter = 11;
        PlayerAnimator.speedAdded = 0.75f;

        for (int i = 0; i < GameObject.Find("PlayerDogs").transform.childCount; i++)
        {
            // Inactive dogs are skipped; only the selected dog receives the message.
            if (GameObject.Find("PlayerDogs").transform.GetChild(i).gameObject.activeInHierarchy)
            {
                GameObject.Find("PlayerDogs").transform.GetChild(i).GetComponent<PlayerAnimator>().SendMessage("SpeedCheck");
            }
        }

        booster = true;
        // GameObject.Find only returns active objects, so the progress bar is rescaled only when
        // it is showing.
        if (GameObject.Find("progress_bar_bg"))
        {
            GameObject.Find("progress_bar_bg").transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
            GameObject.Find("progressbar").transform.localScale = new Vector3(1, 1, 1);
        }
        if (GameObject.Find("booster"))
        {
            GameObject.Find("booster").GetComponent<UnityEngine.UI.Button>().interactable = false;
        }
    }

    public void BackSwitching()
    {
        if (GameObject.FindGameObjectWithTag("Player"))
        {
            // Resets the dog's final-position rotation to zero and stops the ResetPos calls
            // started by SideSwitching.
            GameObject.FindGameObjectWithTag("Player").GetComponent<Dog_rotation>().DogFinalPosition.transform.localEulerAngles = new Vector3(0, 0, 0);
            GameObject.FindGameObjectWithTag("Player").GetComponent<Dog_rotation>().CancelInvoke("ResetPos");
        }
    }

    public void SideSwitching()
    {
        if (GameObject.FindGameObjectWithTag("Player"))
        {
            // Calls ResetPos at once and then every 3 seconds until BackSwitching cancels it.
            GameObject.FindGameObjectWithTag("Player").GetComponent<Dog_rotation>().InvokeRepeating("ResetPos", 0, 3);
        }
        booster = false;
    }


    public void AddBooster()
    {
        // A purchase needs at least 100 coins. With 250, the balance becomes 150; with 99, nothing
        // changes.
        if (PlayerPrefs.GetInt("TotalCoins") >= 100)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 100);
            if (GameObject.Find("booster"))
            {
                GameObject.Find("booster").GetComponent<UnityEngine.UI.Button>().interactable = true;
            }
            if (GameObject.Find("booster"))
            {
                GameObject.Find("booster").GetComponent<RectTransform>().localScale = new Vector3(0.95f, 0.725f, 0.5f);
            }

            if (GameObject.Find("runfaster"))
            {
                // Hides the "speedingup" image by making it fully transparent and shows
                // "runfaster" at full opacity.
                GameObject.Find("speedingup").GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("runfaster").GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 1f);
            }

        }
    }
}
