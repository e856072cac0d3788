// Stand-in for the SplineUtilities plugin: a path through its nodes, sampled by length for t from 0 to 1.
using UnityEngine;

namespace SplineUtilities
{
    /// <summary>Straight segments between the nodes in order (back to the first when closed); each
    /// node carries a custom value, blended along its segment.</summary>
    public class Spline : MonoBehaviour
    {
        public Transform[] nodes;
        public float[] customValues;
        public bool closed;

        Vector3 Node(int i) { return nodes[i % nodes.Length].position; }

        float Custom(int i) { return customValues == null || customValues.Length == 0 ? 0 : customValues[i % customValues.Length]; }

        void Locate(float t, out int segment, out float fraction)
        {
            int count = closed ? nodes.Length : nodes.Length - 1;
            float total = 0;
            for (int i = 0; i < count; i++)
            {
                total += (Node(i + 1) - Node(i)).magnitude;
            }
            float left = Mathf.Clamp01(t) * total;
            for (segment = 0; segment < count - 1; segment++)
            {
                float length = (Node(segment + 1) - Node(segment)).magnitude;
                if (left <= length)
                {
                    break;
                }
                left -= length;
            }
            float last = (Node(segment + 1) - Node(segment)).magnitude;
            fraction = last > 0 ? Mathf.Clamp01(left / last) : 0;
        }

        public Vector3 GetPositionOnSpline(float t)
        {
            int i;
            float f;
            Locate(t, out i, out f);
            return Vector3.Lerp(Node(i), Node(i + 1), f);
        }

        public Quaternion GetOrientationOnSpline(float t)
        {
            int i;
            float f;
            Locate(t, out i, out f);
            return Quaternion.LookRotation(Node(i + 1) - Node(i));
        }

        public float GetCustomValueOnSpline(float t)
        {
            int i;
            float f;
            Locate(t, out i, out f);
            return Mathf.Lerp(Custom(i), Custom(i + 1), f);
        }
    }

    public static class SplineUtils
    {
        /// <summary>Once and Clamp clamp, Loop repeats, PingPong goes back and forth.</summary>
        public static float WrapValue(float v, float start, float end, WrapMode wrapMode)
        {
            switch (wrapMode)
            {
                case WrapMode.Loop:
                    return start + Mathf.Repeat(v - start, end - start);
                case WrapMode.PingPong:
                    return start + Mathf.PingPong(v - start, end - start);
                default:
                    return Mathf.Clamp(v, start, end);
            }
        }
    }
}
