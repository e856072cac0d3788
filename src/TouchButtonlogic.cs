using UnityEngine;

/// <summary>
/// Hold-to-run button: timeGame rises while held (capped near 5) and falls when released, mapped to
/// a speed step.
/// </summary>
public class TouchButtonlogic : MonoBehaviour {
	public float timeGame;
	public bool SpeedBool;
	public static float speed = 0;
	// Use this for initialization
	void Start () {
		speed = 0;

	}
	
	// Update is called once per frame
	void Update () {
		if (!SpeedBool) {
			if (timeGame >= 0) {
				// Falls at twice real time, so from 3.0 it reaches 0.7 in about 1.15 seconds.
				timeGame -= Time.smoothDeltaTime*2;
				// At 0.5 or below the runner stops; above 3.0 speed keeps its last value.
				if(timeGame <= 0.5f){
					speed = 0;
				}
				else if (timeGame <= 0.7f) {
					speed = 4;

				}else if(timeGame <= 1.0f){
					speed = 6;

				}
				else if(timeGame <= 2.0f){
					speed = 8;

				}
				else if(timeGame <= 3.0f){
					speed = 12;
				}
			}
		} else if(SpeedBool && (timeGame <= 5)) {
			timeGame += Time.smoothDeltaTime*2;
			if(timeGame <= 0.5f){
				speed = 0;
			}
			if (timeGame <= 0.7f) {
				speed = 4;
				
			}else if(timeGame <= 1.0f){
				speed = 6;
				
			}
			else if(timeGame <= 2.0f){
				speed = 8;
				
			}
			else if(timeGame <= 3.0f){
				speed = 12;
			}
		}
	}
	public void SpeedButtonUp(){
		SpeedBool = false;
	}
	public void SpeedButtonDown(){

		SpeedBool = true;

	}
}
