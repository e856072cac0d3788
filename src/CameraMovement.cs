/*
 * Drives intro cameras with iTween. Any camera not named "MenuCamera1" slides to the local
 * position (x, y, z) over t seconds after a 0.25 second delay. SwitchCamera then activates
 * initialcam, and in "GamePlay" scenes it disables this camera and sets the static startcam flag.
 * "MenuCamera1" instead hands over to initialcam after 3 seconds. When the "MenuCam" preference is
 * 1, Update does that handover at once on every frame.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{

    public float x, y, z, t;
    public GameObject initialcam;

    Vector3 pos;

    /// <summary>
    /// Reset to false when a tween starts and set to true by SwitchCamera in GamePlay scenes. It is
    /// static, so other scripts can read it.
    /// </summary>
    public static bool startcam = false;

    // Use this for initialization
    void Start()
    {

        if (this.gameObject.name != "MenuCamera1")
        {
            // iTween calls SwitchCamera on this object when the move finishes. "islocal" makes x,
            // y and z local coordinates.
            iTween.MoveTo(this.gameObject, iTween.Hash("delay", 0.25f, "x", x, "y", y, "z", z, "time", t, "easetype", iTween.EaseType.linear, "oncomplete", "SwitchCamera", "oncompletetarget", this.gameObject, "islocal", true));
            startcam = false;

            if (GameObject.Find("start_gate3"))
            {
                GameObject.Find("start_gate3").GetComponent<Animator>().enabled = true;
            }
        }

        if (this.gameObject.name == "MenuCamera1")
        {
            Invoke("FirstCamera", 3f);
        }

        pos = transform.localPosition;

        if (GameObject.Find("backdoor"))
            iTween.RotateTo(GameObject.Find("backdoor"), iTween.Hash("delay", 0.25f, "z", 0.15f, "time", 7f, "easetype", iTween.EaseType.linear, "islocal", true));
     }

    void Update()
    {
        // The preference is read every frame. While it is 1, MenuCamera1 disables itself, and in
        // Menu scenes initialcam is kept active.
        if (PlayerPrefs.GetInt("MenuCam") == 1)
        {
            if (gameObject.name == "MenuCamera1")
            {
                FirstCamera();
            }
            if (Application.loadedLevelName.Contains("Menu"))
            {
                initialcam.SetActive(true);
            }
        }
        
    }
    
    void SwitchCamera()
    {
        if (Application.loadedLevelName.Contains("GamePlay"))
        {
            initialcam.SetActive(true);
            gameObject.SetActive(false);
            startcam = true;
        }
        else
        {
            initialcam.SetActive(true);
        }

        if (Application.loadedLevelName.Contains("Menu"))
        {
            // When the "MenuCam" preference is below 1, including when it is unset and reads 0,
            // MenuCamera1 gives way to initialcam in Menu scenes.
            if (PlayerPrefs.GetInt("MenuCam") < 1)
            {
                if (gameObject.name == "MenuCamera1")
                {
                    initialcam.SetActive(true);
                    gameObject.SetActive(false);
                }
            }
        }
        else
        {
            initialcam.SetActive(true);
        }
    }

    void FirstCamera()
    {
        gameObject.SetActive(false);
        initialcam.SetActive(true);
    }
    
    void OnDisable()
    {
    }

}
