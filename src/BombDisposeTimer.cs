/*
 * Runs a countdown held in the static activationTime, which other code sets. It shows whole
 * seconds on a Text. In the last 6 seconds it plays a tick about once per second and a hurry-up
 * clip once. At zero it records a "Time Over!" reason and plays a time-up clip. After 0.75 seconds
 * it sets GuiController.gameOver. Nothing runs once the game is over or the mission is complete.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


public class BombDisposeTimer : MonoBehaviour
{


    public Text countdownTotalText;
    public AudioClip sound;
    public AudioClip timeUpSound;
    public AudioClip hurryUpSound;
    /// <summary>
    /// True while a tick is playing. It limits WaitforSound to one start per second.
    /// </summary>
    public bool soundController = false;
    public static float activationTime = 0;
    public static int noOfDetections = 0;
    /// <summary>
    /// These once-only flags are not reset in Start.
    /// </summary>
    public bool hurryUpAudioPlayOnce = false;
    public bool timeUpAudioPlayOnce = false;

    void Start()
    {
        soundController = false;
        noOfDetections = 0;
    }

    void Update()
    {
        if (GuiController.gameOver == false && GuiController.missionComplete == false)
        {
            if (BombDisposeTimer.activationTime > 1)
            {
                // Casting to int truncates, so 5.7 seconds displays as "5s".
                countdownTotalText.text = (int)activationTime + "s";

                if (activationTime <= 6)
                {
                    if (!soundController)
                    {
                        StartCoroutine(WaitforSound());
                    }
                    if (!hurryUpAudioPlayOnce)
                    {
                        hurryUpAudioPlayOnce = true;
                        GetComponent<AudioSource>().PlayOneShot(hurryUpSound);
                    }
                }
            }


            // The timer counts down even while it is at or below 1, when the display is not
            // updated.
            activationTime -= Time.deltaTime;
            if (BombDisposeTimer.activationTime <= 0)
            {
                countdownTotalText.text = (int)activationTime + "s";
                GuiController.strGameOverReason = "Time Over!";
                // The value is clamped to 0 after it crosses zero. Each later frame pushes it
                // slightly negative and clamps it again, and timeUpAudioPlayOnce keeps TimeUp from
                // starting more than once.
                BombDisposeTimer.activationTime = 0;
                if (!timeUpAudioPlayOnce)
                {
                    StartCoroutine(TimeUp());
                }
            }
        }
    }

    private IEnumerator WaitforSound()
    {
        soundController = true;
        GetComponent<AudioSource>().PlayOneShot(sound);
        yield return new WaitForSeconds(1);
        soundController = false;
    }
    private IEnumerator TimeUp()
    {
        timeUpAudioPlayOnce = true;
        GetComponent<AudioSource>().PlayOneShot(timeUpSound);
        yield return new WaitForSeconds(0.75f);
        // The game-over flag is set only after the time-up clip has had 0.75 seconds to play.
        GuiController.gameOver = true;
    }
    
}
