/*
 * Moves the object back and forth between target1 and target2. number holds the current goal, 1 or
 * 2. Each frame the object turns toward its goal and moves forward at 2 units per second. Once it
 * is within 1 unit of the goal, it switches to the other target.
 */
using UnityEngine;

public class DogMoveAround : MonoBehaviour {

    /// <summary>
    /// Only 1 and 2 are used, and each value selects which target is chased.
    /// </summary>
    private float number;
	public Transform target1;
	public Transform target2;
	GameObject playerTarget;
	RaycastHit hit;
	float rotationSpeed = 10.0f; 
	float moveSpeed = 2.0f; 
	
	// Use this for initialization
	void Start () {
		
		number=1;

		playerTarget =  GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {

        if (number == 1)
        {

            var dist1 = (target1.transform.position - this.transform.position).magnitude;

            if (dist1 > 1)
            {
                Vector3 targetPos = target1.transform.position - this.transform.position;
                // With rotationSpeed 10 at 60 fps, the Slerp factor is about 0.17, so the object
                // covers roughly a sixth of the remaining turn each frame. It follows a curve
                // rather than heading straight at the target.
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.LookRotation(targetPos), rotationSpeed * Time.deltaTime);
                // Movement is along the current facing, not the exact direction to the target, so
                // the path bends while the object is still turning.
                this.transform.position += this.transform.forward * moveSpeed * Time.deltaTime;
            }
            // At a distance of exactly 1, neither the move branch nor the switch runs, so the
            // object stays in place for that frame.
            if (dist1 < 1)
            {
                number = 2;
            }
        }
        else if (number == 2)
        {


            var dist2 = (target2.transform.position - this.transform.position).magnitude;
            if (dist2 > 1)
            {
                Vector3 targetPos = target2.transform.position - this.transform.position;
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.LookRotation(targetPos), rotationSpeed * Time.deltaTime);
                this.transform.position += this.transform.forward * moveSpeed * Time.deltaTime;

            }
            if (dist2 < 1)
            {
                number = 1;
            }
        }
	}
}
