using UnityEngine;

/// <summary>
/// A runner's place in the race, from how far along its spline it has come.
/// </summary>
public class Car : MonoBehaviour
{

    float Progress()
    {
        if (GetComponent<PlayerAnimator>())
        {
            return GetComponent<PlayerAnimator>().passedTime;
        }
        return GetComponent<AIAnimator>() ? GetComponent<AIAnimator>().passedTime : 0;
    }

    /// <summary>
    /// 1 for the leader up to allCars.Length for the last; a tie goes to the earlier entry, so no
    /// two runners share a place.
    /// </summary>
    public int GetCarPosition(Car[] allCars)
    {
        int place = 1;
        int self = System.Array.IndexOf(allCars, this);
        for (int i = 0; i < allCars.Length; i++)
        {
            if (allCars[i].Progress() > Progress() || (allCars[i].Progress() == Progress() && i < self))
            {
                place++;
            }
        }
        return place;
    }
}
