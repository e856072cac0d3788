using UnityEngine;

/// <summary>
/// Pushes the object forward each frame and offsets it sideways while the first touch is held
/// still.
/// </summary>
public class CarControlScript : MonoBehaviour {
	public Vector3 com; 
	public Rigidbody rb; 
	public float speed = 20F; 
	
	// Use this for initialization
	void Start () {
		
		rb =GetComponent<Rigidbody>();
		
		// The centre of mass is taken from the inspector value com.
		rb.centerOfMass = com;
	}
	private Vector2 touchDeltaPosition;
	
	// Update is called once per frame
	void Update () {
		
		transform.localPosition += transform.forward*speed * Time.deltaTime;
		
		if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Stationary)
		{
			// Get movement of the finger since last frame
			touchDeltaPosition = Input.GetTouch(0).deltaPosition;
			
			transform.Translate(counter, -touchDeltaPosition.y * speed, 0);
			
			// counter grows by speed times frame time while the touch is held and shrinks
			// otherwise, down to 0.
			counter = counter + (speed * Time.deltaTime);
		}
		else
		{
			
			counter = Mathf.Max(0, counter - (speed * Time.deltaTime));
			
		}
		
		Debug.Log("Speed Value X :" + (-touchDeltaPosition.x) + " Speed Value Y :" + (-touchDeltaPosition.y * speed));
		
	}
	
	public float counter = 0;
}
