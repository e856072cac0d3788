using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Race HUD. The race rules raise the static flags, which are cleared when a race starts; a raised
/// flag shows its panel once.
/// </summary>
public class GuiController : MonoBehaviour
{
    public static bool gameOver;
    public static bool missionComplete;
    public static bool pause;
    public static bool dog_jump;
    public static string strGameOverReason;

    public GameObject gameOverPanel;
    public GameObject missionCompletePanel;
    public Text gameOverReasonText;

    bool resultShown;

    void Awake()
    {
        gameOver = false;
        missionComplete = false;
        pause = false;
        dog_jump = false;
        strGameOverReason = "";
    }

    void Update()
    {
        if (resultShown)
        {
            return;
        }
        if (missionComplete)
        {
            resultShown = true;
            missionCompletePanel.SetActive(true);
            // A won round opens the next one in the menu, up to the final (round 5).
            if (LevelSelection_Scriptupdate.modeSelection == "Tournament" && PlayerPrefs.GetInt("round") < 5)
            {
                PlayerPrefs.SetInt("round", PlayerPrefs.GetInt("round") + 1);
            }
        }
        else if (gameOver)
        {
            resultShown = true;
            gameOverReasonText.text = strGameOverReason;
            gameOverPanel.SetActive(true);
        }
    }

    public void Jump()
    {
        dog_jump = true;
    }

    public void Pause()
    {
        pause = true;
    }

    public void Resume()
    {
        pause = false;
    }

    public void Home()
    {
        Application.LoadLevel(0);
    }
}
