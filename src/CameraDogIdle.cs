/*
 * Switches between two cameras based on the joystick. While JoystickEvent.joyStickPressed is
 * false, the "DogCamera" pose is copied to this object and to dogMoveCamera, DogCamera is turned
 * off and dogMoveCamera takes over. While it is pressed, the two are swapped back. When the
 * mission completes, DogCamera is unparented so it stops following its parent.
 */
using UnityEngine;

public class CameraDogIdle : MonoBehaviour {

    public GameObject dogMoveCamera;
    private GameObject mainCamera;

	// Use this for initialization
	void Start () {
        // GameObject.Find cannot see inactive objects. DogCamera is deactivated later, so it must
        // be active at Start, and the reference is cached here.
        mainCamera = GameObject.Find("DogCamera");
        Debug.Log(mainCamera.name);
	}
	
	// Update is called once per frame
	void Update () {
        if (JoystickEvent.joyStickPressed == false)
        {

            // The pose is copied each frame before DogCamera is deactivated, so dogMoveCamera
            // always starts from the view that was last shown.
            this.transform.position = mainCamera.transform.position;
            this.transform.rotation = mainCamera.transform.rotation;

            dogMoveCamera.transform.position = this.transform.position;
            dogMoveCamera.transform.rotation = this.transform.rotation;

            mainCamera.SetActive(false);
            dogMoveCamera.SetActive(true);
        }
        else
        {
            mainCamera.SetActive(true);
            dogMoveCamera.SetActive(false);
        }

        if (GuiController.missionComplete)
        {
            mainCamera.transform.parent = null;
        }
	}
}
