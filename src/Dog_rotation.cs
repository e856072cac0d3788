using UnityEngine;

/// <summary>
/// Turns the player dog's view between the back view and the side view.
/// </summary>
public class Dog_rotation : MonoBehaviour
{

    public GameObject DogFinalPosition;

    /// <summary>
    /// The side view, a quarter turn about y; Booster.SideSwitching repeats it and BackSwitching
    /// turns it back.
    /// </summary>
    void ResetPos()
    {
        DogFinalPosition.transform.localEulerAngles = new Vector3(0, 90, 0);
    }
}
