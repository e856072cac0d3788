using UnityEngine;
using SplineUtilities;

/// <summary>
/// Moves the rabbit along its spline at a constant speed once Start_timer allows it, independently
/// of the player's input.
/// </summary>
public class RabbitAnimator : MonoBehaviour {

	public Spline spline;
	public WrapMode wrapMode = WrapMode.Once;
	public float speed = 1f;
	public float passedTime = 0;
	public float rotationOffset = 0;
	public bool isCollide = false;
	public GameObject canvas;

	void Start () {
	
		// Schedules TurnOnCanvas 6 seconds after start.
		Invoke("TurnOnCanvas", 6);

		// Writes MenuCam as 1 whenever this scene's rabbit starts.
		PlayerPrefs.SetInt ("MenuCam", 1);
	}
	
	void FixedUpdate () {
		// The rabbit stops while GuiController.pause is set. The player's movement has no such
		// check.
		if (Start_timer.rabbit_anim && !GuiController.pause) {
			
			if (gameObject.GetComponent<Animation> ()) {
				// Play is called every physics step. Unity continues an animation that is already
				// playing rather than restarting it.
				gameObject.GetComponent<Animation> ().Play ("run");
			}

			// This uses Time.deltaTime, which inside FixedUpdate is the fixed step, so the rabbit
			// covers exactly speed spline units per second.
			passedTime += Time.deltaTime * speed;

			// Wrap value function is used to wrap the spline value from 0 to 1
			float t = SplineUtilities.SplineUtils.WrapValue (passedTime, 0, 1, wrapMode);

			transform.rotation = spline.GetOrientationOnSpline (SplineUtilities.SplineUtils.WrapValue (passedTime + rotationOffset, 0, 1, wrapMode));

			// Enables the spline custom value marker to consider the spline custom value at a certain position and shifts the object by half the value of the custom value
			transform.position = spline.GetPositionOnSpline (t) - (transform.right * spline.GetCustomValueOnSpline (t) * 0.5f);
		}
	}

	void TurnOnCanvas() {
		canvas.SetActive(true);
	}
}
