/*
 * Lets UI raycasts pass through the attached graphic by rejecting every screen point.
 */
using UnityEngine;
using UnityEngine.UI;

public class GraphicIgnoreRaycast: MonoBehaviour, ICanvasRaycastFilter {

	public bool IsRaycastLocationValid (Vector2 screenPoint, Camera eventCamera)
	{
		return false;
	}

}
