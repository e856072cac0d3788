// Stand-in for the EasyGesture plugin: it reads the finger (which holds mouse button 0) and raises swipes and drags.
using UnityEngine;

/// <summary>onSwipe when a quick stroke ends (at least minSwipeDistance pixels within maxSwipeTime
/// seconds); onDrag every frame the finger moves while down.</summary>
public class EasyGesture : MonoBehaviour
{
    public enum Gesture
    {
        Up,
        Down,
        Left,
        Right,
        DragUp,
        DragDown,
        DragLeft,
        DragRight
    }

    public delegate void GestureHandler(Gesture type, float speed);

    public static event GestureHandler onSwipe;
    public static event GestureHandler onDrag;

    public float minSwipeDistance = 50;
    public float maxSwipeTime = 0.5f;

    Vector2 start, last;
    float startTime;
    bool tracking;

    void Update()
    {
        Vector2 position = Input.mousePosition;
        if (Input.GetMouseButtonDown(0))
        {
            tracking = true;
            start = last = position;
            startTime = Time.time;
            return;
        }
        if (!tracking)
        {
            return;
        }
        Vector2 delta = position - last;
        last = position;
        if (delta.magnitude > 0 && onDrag != null)
        {
            onDrag(Direction(delta, Gesture.DragUp), delta.magnitude / Time.deltaTime);
        }
        if (Input.GetMouseButtonUp(0))
        {
            tracking = false;
            Vector2 stroke = position - start;
            float duration = Mathf.Max(Time.time - startTime, Time.deltaTime);
            if (stroke.magnitude >= minSwipeDistance && duration <= maxSwipeTime && onSwipe != null)
            {
                onSwipe(Direction(stroke, Gesture.Up), stroke.magnitude / duration);
            }
        }
    }

    /// <summary>The dominant axis picks the direction, counted from Up or DragUp.</summary>
    static Gesture Direction(Vector2 d, Gesture up)
    {
        int offset = Mathf.Abs(d.x) > Mathf.Abs(d.y) ? (d.x < 0 ? 2 : 3) : (d.y < 0 ? 1 : 0);
        return up + offset;
    }
}
