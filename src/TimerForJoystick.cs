using UnityEngine;

/// <summary>
/// Counts down from 2 seconds while the joystick is held and resets on release; it can go negative.
/// </summary>
public class TimerForJoystick : MonoBehaviour {
	public static float timer;
	// Use this for initialization
	void Start () {
		timer = 2f;
	}
	
	// Update is called once per frame
	void Update () {

		// After game over or mission complete the timer is left at its last value.
		if (!GuiController.gameOver && !GuiController.missionComplete) {
			if(JoystickEvent.joyStickPressed) {
				timer -= Time.deltaTime;
			} else {
				timer = 2f;
			}
		} 
				
	}
}
