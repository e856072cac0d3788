/*
 * A mode-selection screen that casts rays from uiCamera on left-button press and release and
 * matches the hit collider's name. On press, BACK returns to levelSelection. On release, OneWay or
 * TwoWay is stored in static mode_Name, LadingSpin is shown and this screen is hidden. Both
 * handlers write the shared hit field.
 */
using UnityEngine;

public class mode_Selection : MonoBehaviour
{

    public RaycastHit hit;
    public Camera uiCamera;
    public static string mode_Name;
	public GameObject levelSelection,LadingSpin;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			MouseDown (Input.mousePosition);
		}
		
		if (Input.GetKeyUp (KeyCode.Mouse0)) { 
			MouseUp (Input.mousePosition);
		}
	}
    void MouseUp(Vector3 mousePos)
    {
        Ray ray = uiCamera.ScreenPointToRay(mousePos);

        // Rays reach 500 units, and a release that hits nothing does nothing.
        if (Physics.Raycast(ray, out hit, 500))
        {

            switch (hit.collider.name)
            {
                case "BACK":
                    break;
                case "OneWay":
                    mode_Name = "OneWay";
					LadingSpin.SetActive (true);
					this.gameObject.SetActive (false);
                    break;
                case "TwoWay":
                    mode_Name = "TwoWay";
					LadingSpin.SetActive (true);
					this.gameObject.SetActive (false);
					break;
               
            }
        }
    }

    void MouseDown(Vector3 mousePos)
    {
        Ray ray = uiCamera.ScreenPointToRay(mousePos);

        if (Physics.Raycast(ray, out hit, 500))
        {
			// The click sound plays for any hit collider, even one whose name has no case.
			SoundController.Static.PlayClickSound ();
            switch (hit.collider.name)
            {
                case "BACK":
					levelSelection.SetActive (true);
					this.gameObject.SetActive (false);
                    break;
                case "OneWay":
                    break;
                case "TwoWay":
                    break;
            }
        }
    }
}
