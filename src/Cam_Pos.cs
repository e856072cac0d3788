/*
 * Runs two timers when the object starts. After 3 seconds it plays the attached AudioSource. After
 * 15 seconds, if the object is still active, it raises Initialcamera's depth to 0 for 2 seconds
 * and then lowers it to -1. Camera depth sets the order in which cameras render, so this briefly
 * changes which view is drawn on top.
 */
using UnityEngine;
using System.Collections;

public class Cam_Pos : MonoBehaviour
{

    public GameObject Depth;
    public Camera Maincamera;
    public Camera Initialcamera;
    // Use this for initialization
    void Start()
    {
        Invoke("CameraDepth", 15);
        StartCoroutine("audioPlaying");
    }

    // Update is called once per frame
    void Update()
    {

    }

    void CameraDepth()
    {
        // Invoke still fires on a deactivated object, and StartCoroutine fails on an inactive one,
        // so the activity check guards the coroutine.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine("CameraDepths");
        }
    }

    IEnumerator CameraDepths()
    {
        Initialcamera.depth = 0;
        yield return new WaitForSeconds(2f);
        Initialcamera.depth = -1;
    }


    IEnumerator audioPlaying()
    {
        yield return new WaitForSeconds(3f);
        GetComponent<AudioSource>().Play();
    }
}
