/*
 * Makes the character jump on an up or down swipe from EasyGesture, on Left Shift, or when
 * GuiController.dog_jump is set. Each jump sets attack.isAttack and DistanceFinder.jump, plays the
 * Jump Low clip at 0.75 speed and barks. Swipes also shift the object 8 units forward and up and
 * set the Swipe text. Update restarts the run clip once the jump clip ends, but only while
 * Start_timer.padle_anim is true and dog_jump is false.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class Example : MonoBehaviour
{
	Transform myTransform;

	public AudioClip dogbark;
	void OnEnable() 
	{
		// Cached before subscribing, because OnSwipe and Update read it.
		myTransform = transform;
		EasyGesture.onSwipe += OnSwipe;
	}

	void OnDisable() 
	{
		EasyGesture.onSwipe -= OnSwipe;
	}

	void OnSwipe(EasyGesture.Gesture type, float speed)
	{
        switch (type)
        {
            case EasyGesture.Gesture.Up:
				attack.isAttack = true;
				DistanceFinder.jump = true;
				GetComponent<Animation>().GetComponent<Animation>()["Jump Low"].speed = 0.75f;
				myTransform.GetComponent<Animation>().Play("Jump Low");
				GetComponent<AudioSource>().PlayOneShot(dogbark);
				StartCoroutine("waitToChangeAnim");
			    Debug.Log("alex pal");
				if(GameObject.Find("Swipe") )
				{
					GameObject.Find("Swipe").GetComponent<Text>().text = ("Swipe");
					
				}
				// Adds to localPosition along the parent's forward and up axes, not the object's
				// own facing.
				transform.localPosition = transform.localPosition + Vector3.forward * 8.0f;
				transform.localPosition = transform.localPosition + Vector3.up * 8.0f;

                break;
          
            case EasyGesture.Gesture.Down:
				attack.isAttack = true;
				DistanceFinder.jump = true;
				GetComponent<Animation>().GetComponent<Animation>()["Jump Low"].speed = 0.75f;
				myTransform.GetComponent<Animation>().Play("Jump Low");
				GetComponent<AudioSource>().PlayOneShot(dogbark);
				StartCoroutine("waitToChangeAnim");
				Debug.Log("alex pal");
				if(GameObject.Find("Swipe") )
				{
					GameObject.Find("Swipe").GetComponent<Text>().text = ("Swipe");
					
				}
				
				transform.localPosition = transform.localPosition + Vector3.forward * 8.0f;
				transform.localPosition = transform.localPosition + Vector3.up * 8.0f;

				break;
        }
	}

    /// <summary>
    /// Sets the material colour for 1, 2 or 3 taps; any other count leaves the colour as it is.
    /// </summary>
    void OnTap(int tapCount)
    {
        Debug.Log(tapCount);
        switch(tapCount)
        {
            case 1:
                GetComponent<Renderer>().material.color = Color.red;
                break;
            case 2:
                GetComponent<Renderer>().material.color = Color.green;
                break;
            case 3:
                GetComponent<Renderer>().material.color = Color.blue;
                break;
        }
    }

    void Update()
    {
		// Checked every frame, so the run clip is requested again on each frame while the
		// condition holds.
		if (!myTransform.GetComponent<Animation>().IsPlaying("Jump Low") && Start_timer.padle_anim && !GuiController.dog_jump) {
			myTransform.GetComponent<Animation>().Play ("run");			
		}
		if(Input.GetKeyDown(KeyCode.LeftShift) || GuiController.dog_jump)
        {
			attack.isAttack = true;
			GetComponent<Animation>().GetComponent<Animation>()["Jump Low"].speed = 0.75f;
			myTransform.GetComponent<Animation>().Play("Jump Low");
			GetComponent<AudioSource>().PlayOneShot(dogbark);
			DistanceFinder.jump = true;
			// Cleared after acting, so one setting of dog_jump triggers one jump.
			GuiController.dog_jump = false;
        }
    }

	/// <summary>
	/// Waits for the jump clip to end, then runs again under the same condition as Update.
	/// </summary>
	IEnumerator waitToChangeAnim()
	{
		while (myTransform.GetComponent<Animation>().IsPlaying("Jump Low")) {
			yield return null;
		}
		if (Start_timer.padle_anim && !GuiController.dog_jump) {
			myTransform.GetComponent<Animation>().Play ("run");
		}
	}
}
