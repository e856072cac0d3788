/*
 * Each time the object is enabled, it waits d seconds and then slides along local x to x over 2.5
 * seconds with iTween. When the move finishes, it restarts the legacy Animation on the clip named
 * in anim. The same clip is also played when the object is disabled.
 */
using UnityEngine;

public class DogSixe : MonoBehaviour {

	public float x,d;
	public string anim;
	// Use this for initialization
	Vector3 pos;
	void OnEnable () {
		pos=transform.localPosition;
		IntialMovement();
	}
	
	void IntialMovement()
	{
		// The move is in local space, and iTween calls SwitchAnimation on this object when it
		// completes.
		iTween.MoveTo(this.gameObject, iTween.Hash("delay",d,"x", x,"easetype",iTween.EaseType.linear,"time",2.5f, "islocal", true,"oncomplete","SwitchAnimation","oncompletetarget",gameObject));
	}
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void SwitchAnimation()
	{
		// Stopping first makes the clip start from the beginning instead of blending in.
		gameObject.GetComponent<Animation>().Stop();
		gameObject.GetComponent<Animation>().Play(anim);
	}
	
	void OnDisable()
	{
		pos=transform.localPosition;
		gameObject.GetComponent<Animation>().Play(anim);
	}
}
