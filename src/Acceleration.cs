using UnityEngine;

public class Acceleration : MonoBehaviour {

	
	public GUIStyle BTN_p1 ;
	/// <summary>
	/// Reference layout size; GUI scale is screen size divided by these, so 2048 by 1536 gives a
	/// scale of 2.
	/// </summary>
	public float originalWidth = 1024;  // define here the original resolution
	public float originalHeight = 768; // you used to create the GUI contents 
	public Vector3 scale;
	public GameObject playerTrain;
	public static bool accel_bool;
	public Texture2D[] btn_Textures;
	public GUITexture btn_GUITexture;
	
	// Use this for initialization
	void Start () {
		
		// Static, so the button's visibility is shared by every instance and can be switched from
		// other scripts.
		accel_bool = true;
		
	}
	
	
	// Update is called once per frame
	void Update () {

		if (accel_bool == true)
		{
			btn_GUITexture.gameObject.SetActive (true);

		}else
		{
			btn_GUITexture.gameObject.SetActive(false);
		}

		if (Input.touchCount > 0 ) {
			foreach (Touch touch in Input.touches) {
				// Texture index 1 is the pressed look and index 0 the released look, so
				// btn_Textures needs at least two entries.
				if (touch.phase == TouchPhase.Began &&
				    btn_GUITexture.HitTest (touch.position) && btn_GUITexture) {
					btn_GUITexture.texture = btn_Textures [1];
				}
				// Any touch ending resets the button, even one that began outside it.
				if (touch.phase == TouchPhase.Ended && btn_GUITexture) {
					btn_GUITexture.texture = btn_Textures [0];
				}
			}
		}
	}
	void OnGUI(){
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		// restore matrix before returning
		GUI.matrix = svMat; // restore matrix
	}
}
