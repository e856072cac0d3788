/*
 * In tournament mode, records which rival dogs have been beaten and hides them. Each frame,
 * finishing a mission in rounds 2 to 5 saves a flag for one dog. Any dog whose flag is 1 is
 * deactivated, so a dog beaten earlier stays hidden in later scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Knockout_Dogs : MonoBehaviour
{

    public static int Counter;
    public bool Knockout;
    public GameObject Dalmatian;
    public GameObject dog1;
    public GameObject Chart;
    public GameObject Dobermann;
	public GameObject Dobermann1;
    public Animation anim;
    GameObject Dogplayer;
    // Use this for initialization
    void Start()
    {
        Knockout = false;
        Counter = 0;
        Dogplayer = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        if (LevelSelection_Scriptupdate.modeSelection == "Tournament")
        {
			// These checks run every frame while missionComplete holds, so the same flag is just
			// written again. Round 1 and rounds above 5 save nothing.
			if (PlayerPrefs.GetInt("round") == 2 && GuiController.missionComplete)
				PlayerPrefs.SetInt ("Dalmatian", 1);
            if (PlayerPrefs.GetInt("round") == 3 && GuiController.missionComplete)
                PlayerPrefs.SetInt("dog1", 1);
            if (PlayerPrefs.GetInt("round") == 4 && GuiController.missionComplete)
                PlayerPrefs.SetInt("Chart", 1);
            if (PlayerPrefs.GetInt("round") == 5 && GuiController.missionComplete)
                PlayerPrefs.SetInt("Dobermann", 1);


            if (PlayerPrefs.GetInt("Dalmatian") == 1)
            {
                Dalmatian.SetActive(false);
            }
            if (PlayerPrefs.GetInt("dog1") == 1)
            {
                dog1.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Chart") == 1)
            {
                Chart.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Dobermann") == 1)
            {
                Dobermann.SetActive(false);
            }
        }
    }
}
