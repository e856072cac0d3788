using UnityEngine;
using SplineUtilities;

/// <summary>
/// Moves a rival along its spline at its own speed while enabled; Start_timer enables it when the
/// race starts.
/// </summary>
public class AIAnimator : MonoBehaviour
{

    public Spline spline;
    public WrapMode wrapMode = WrapMode.Once;
    public float speed = 1f;
    public float passedTime = 0;
    public float rotationOffset = 0;

    void FixedUpdate()
    {
        // Inside FixedUpdate deltaTime is the fixed step, so the runner covers speed spline units
        // per second.
        passedTime += Time.deltaTime * speed;

        float t = SplineUtils.WrapValue(passedTime, 0, 1, wrapMode);

        transform.rotation = spline.GetOrientationOnSpline(SplineUtils.WrapValue(passedTime + rotationOffset, 0, 1, wrapMode));

        transform.position = spline.GetPositionOnSpline(t) - (transform.right * spline.GetCustomValueOnSpline(t) * 0.5f);
    }
}
