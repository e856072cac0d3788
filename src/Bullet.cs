using UnityEngine;

/// <summary>
/// Flies 0.8 units per second along its local z and removes itself after 2 seconds.
/// </summary>
public class Bullet : MonoBehaviour {

	// Use this for initialization
	private float startTime;
	void Start () {
		// Real time ignores Time.timeScale, so the 2-second lifetime holds even while paused,
		// though movement uses scaled deltaTime and stops.
		startTime=Time.realtimeSinceStartup;
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.realtimeSinceStartup-startTime<2){
			this.transform.Translate(new Vector3(0,0,1)*0.80f*Time.deltaTime);
		}else{
			Destroy(this.gameObject);
		}
	}
}
