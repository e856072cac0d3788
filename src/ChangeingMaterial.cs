/*
 * Applies a material to this object's SkinnedMeshRenderer on every frame, based on saved
 * preferences. When "Waist" is 1, "WaistColor" values 1 to 3 pick mats[0] to mats[2]. When "Waist"
 * is 2, mats[3] is used. Any other value leaves the material as it is, so mats needs four entries.
 */
using UnityEngine;

public class ChangeingMaterial : MonoBehaviour
{
    public Material[] mats;
    public GameObject mytransform;
	// Use this for initialization
	void Start ()
    {
        mytransform = gameObject; 
	}
	
	// Update is called once per frame
	void Update ()
    {
        // These preferences are read each frame, so a change saved by another scene or menu shows
        // up without a reload.
        if (PlayerPrefs.GetInt("Waist") == 1)
        {
            if (PlayerPrefs.GetInt("WaistColor") == 1)
            {
                gameObject.GetComponent<SkinnedMeshRenderer>().material = mats[0];
            }
            if (PlayerPrefs.GetInt("WaistColor") == 2)
            {
                gameObject.GetComponent<SkinnedMeshRenderer>().material = mats[1];
            }
            if (PlayerPrefs.GetInt("WaistColor") == 3)
            {
                gameObject.GetComponent<SkinnedMeshRenderer>().material = mats[2];
            }
        }
        if (PlayerPrefs.GetInt("Waist") == 2)
        {
            gameObject.GetComponent<SkinnedMeshRenderer>().material = mats[3];
        }
	}
}
