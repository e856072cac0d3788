/*
 * Fades this object's UI Image to transparent over one second whenever enabled.
 */
using UnityEngine;

public class PanelFadeOut : MonoBehaviour {

	void OnEnable()
	{
		GetComponent<UnityEngine.UI.Image> ().CrossFadeAlpha (0.0f, 1f, false);
	}
}
