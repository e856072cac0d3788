/*
 * Plays a jump clip with a bark on an up, down or right swipe from EasyGesture, or on Left Shift,
 * and sets attack.isAttack each time. Unlike Example, it leaves DistanceFinder.jump and the
 * position untouched, and uses the jump clip at normal speed. Update falls back to the run clip
 * whenever the jump clip is not playing, with no other condition.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class Example1 : MonoBehaviour
{
	Transform myTransform;

	public AudioClip dogbark;
	void OnEnable() 
	{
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
				// Speed is set on every jump, so the clip always plays at normal rate.
				GetComponent<Animation>().GetComponent<Animation>()["jump"].speed = 1f;
				myTransform.GetComponent<Animation>().Play("jump");
				GetComponent<AudioSource>().PlayOneShot(dogbark);
				StartCoroutine("waitToChangeAnim");
			
                break;
          
            case EasyGesture.Gesture.Down:
				attack.isAttack = true;
				GetComponent<Animation>().GetComponent<Animation>()["jump"].speed = 1f;
				myTransform.GetComponent<Animation>().Play("jump");
				GetComponent<AudioSource>().PlayOneShot(dogbark);
				StartCoroutine("waitToChangeAnim");

                break;
			//----------- new jump right  ----------------

		case EasyGesture.Gesture.Right:
			attack.isAttack = true;
			GetComponent<Animation>().GetComponent<Animation>()["jump"].speed = 1f;
			myTransform.GetComponent<Animation>().Play("jump");
			GetComponent<AudioSource>().PlayOneShot(dogbark);
			StartCoroutine("waitToChangeAnim");
			break;
        }
	}

	  void Update()
	{
		// Runs every frame, so the run clip resumes on the first frame after the jump ends, even
		// without waitToChangeAnim.
		if (!myTransform.GetComponent<Animation>().IsPlaying("jump")) {
			myTransform.GetComponent<Animation>().Play ("run");			
		}

		// The keyboard jump starts no coroutine and relies on Update to resume running.
		if(Input.GetKeyDown(KeyCode.LeftShift))
		{
			attack.isAttack = true;
			GetComponent<Animation>().GetComponent<Animation>()["jump"].speed = 1f;
			myTransform.GetComponent<Animation>().Play("jump");
			GetComponent<AudioSource>().PlayOneShot(dogbark);
		}
	}

	/// <summary>
	/// Waits for the jump clip to end, then runs again, as Update does.
	/// </summary>
	IEnumerator waitToChangeAnim()
	{
		while (myTransform.GetComponent<Animation>().IsPlaying("jump")) {
			yield return null;
		}
		myTransform.GetComponent<Animation>().Play ("run");
	}
}
