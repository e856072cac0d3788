/*
 * Moves this object in the direction of each drag reported by EasyGesture.onDrag, subscribing
 * while enabled and unsubscribing when disabled. It also draws a button that loads scene index 1
 * and an instruction label.
 */
using UnityEngine;

public class DragExample : MonoBehaviour
{
    void OnGUI()
    {
        if (GUI.Button(new Rect(10, 10, 200, 50), "Example"))
        {
            Application.LoadLevel(1);
        }
        GUI.Label(new Rect(10,70,250,50),"Drag your finger on screen to move cube.");
    }

	void OnEnable() 
	{
		EasyGesture.onDrag += OnDrag;
	}

	void OnDisable() 
	{
		EasyGesture.onDrag -= OnDrag;
	}

	/// <summary>
	/// speed is scaled by deltaTime, so it acts as units per second. Gesture values other than the
	/// four drags are ignored.
	/// </summary>
	void OnDrag(EasyGesture.Gesture type, float speed)
	{
	    switch (type)
	    {
	        case EasyGesture.Gesture.DragUp:
	            transform.Translate(Vector3.up * speed * Time.deltaTime);
	            break;
            case EasyGesture.Gesture.DragDown:
                transform.Translate(Vector3.down * speed * Time.deltaTime);
                break;
            case EasyGesture.Gesture.DragLeft:
                transform.Translate(Vector3.left * speed * Time.deltaTime);
                break;
            case EasyGesture.Gesture.DragRight:
                transform.Translate(Vector3.right * speed * Time.deltaTime);
                break;
	    }
	}
}
