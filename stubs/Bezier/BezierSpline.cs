// Stand-in for the BezierSpline path component (and SplineWalkerMode) that src/SplineWalker.cs walks.
using UnityEngine;

public enum SplineWalkerMode { Once, Loop, PingPong }

/// <summary>
/// A chain of cubic Bezier curves: points 0-3 are the first curve, 3-6 the second, and so on
/// (4, 7, 10.. points). Points are local to this transform; GetPoint and GetDirection answer in
/// world space, with t from 0 to 1 over the whole chain.
/// </summary>
public class BezierSpline : MonoBehaviour
{
    public Vector3[] points;

    public Vector3 GetPoint(float t)
    {
        int i;
        if (!Locate(ref t, out i))
        {
            return (points != null && points.Length > 0) ? transform.TransformPoint(points[0]) : transform.position;
        }
        float u = 1f - t;
        Vector3 p0 = points[i], p1 = points[i + 1], p2 = points[i + 2], p3 = points[i + 3];
        float a = u * u * u, b = 3f * u * u * t, c = 3f * u * t * t, d = t * t * t;
        Vector3 local = new Vector3(
            a * p0.x + b * p1.x + c * p2.x + d * p3.x,
            a * p0.y + b * p1.y + c * p2.y + d * p3.y,
            a * p0.z + b * p1.z + c * p2.z + d * p3.z);
        return transform.TransformPoint(local);
    }

    /// <summary>Unit vector along the curve at t, in world space.</summary>
    public Vector3 GetDirection(float t)
    {
        int i;
        if (!Locate(ref t, out i)) return new Vector3(0f, 1f, 0f);
        float u = 1f - t;
        Vector3 p0 = points[i], p1 = points[i + 1], p2 = points[i + 2], p3 = points[i + 3];
        float a = 3f * u * u, b = 6f * u * t, c = 3f * t * t;
        Vector3 local = new Vector3(
            a * (p1.x - p0.x) + b * (p2.x - p1.x) + c * (p3.x - p2.x),
            a * (p1.y - p0.y) + b * (p2.y - p1.y) + c * (p3.y - p2.y),
            a * (p1.z - p0.z) + b * (p2.z - p1.z) + c * (p3.z - p2.z));
        Vector3 w = transform.TransformDirection(local);
        float len = (float)System.Math.Sqrt(w.x * w.x + w.y * w.y + w.z * w.z);
        if (len < 1e-6f) return new Vector3(0f, 1f, 0f);
        return new Vector3(w.x / len, w.y / len, w.z / len);
    }

    /// <summary>Turns t over the whole chain into the first point index of its curve and t within
    /// that curve. False when there is no full curve.</summary>
    private bool Locate(ref float t, out int i)
    {
        i = 0;
        if (points == null || points.Length < 4) return false;
        int curves = (points.Length - 1) / 3;
        if (t >= 1f)
        {
            t = 1f;
            i = (curves - 1) * 3;
            return true;
        }
        if (t < 0f) t = 0f;
        t *= curves;
        i = (int)t;
        t -= i;
        i *= 3;
        return true;
    }
}
