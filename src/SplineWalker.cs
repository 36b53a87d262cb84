/*
 * Moves this object along a BezierSpline over time and can fire a one-time detonation event. Each
 * frame, progress advances by deltaTime/duration, so one pass takes `duration` seconds. It is then
 * wrapped according to `mode`, and the spline is sampled there to set the local position. If
 * `lookForward` is set, the up axis is also turned against the curve direction. SetPath swaps the
 * curve and restarts progress and the loop counter.
 */
using UnityEngine;

public class SplineWalker: MonoBehaviour
{
    [SerializeField]
    public BezierSpline spline;

    [SerializeField]
    private float duration;

    public bool lookForward;

    public SplineWalkerMode mode;

    public float progress;

    private int count = 0;

    private bool goingForward = true;
    private int loops = 0;

    private void Update()
    {
        if (goingForward)
        {
            progress += Time.deltaTime / duration;
            // Fires at most once, the first frame progress reaches 1, and only on objects carrying
            // AirMineDetonate; `count` then stays nonzero.
            if (progress >= 1f && count == 0)
            {
                if (gameObject.GetComponent<AirMineDetonate>() != null)
                {
                    EventHub.TriggerEvent( DataConstants.DETONATE_AIR_MINE_EVENT_KEY );
                }
                count++;
            }
            if (progress > 1f)
            {
                if (mode == SplineWalkerMode.Once)
                {
                    progress = 1f;
                }
                else if( mode == SplineWalkerMode.Loop)
                {
                    // Keeps the overshoot, for example 1.05 becomes 0.05, so speed stays even
                    // across the wrap.
                    progress -= 1f;
                    loops++;
                }
                else
                {
                    // Any other mode bounces back: 1.05 becomes 0.95, and the walker starts moving
                    // backward.
                    progress = 2f - progress;
                    goingForward = false;
                }
            }
        }
        else
        {
            progress -= Time.deltaTime / duration;
            if (progress < 0f)
            {
                // Mirrors the undershoot, for example -0.03 becomes 0.03, and counts one full
                // round trip.
                progress = -progress;
                goingForward = true;
                loops++;
            }
        }
        Vector3 position = spline.GetPoint(progress);
        transform.localPosition = position;
        if (lookForward)
        {
            // The up axis is set to point against the tangent at the current progress.
            transform.up = -spline.GetDirection(progress);
        }
    }

    public void SetPath(BezierSpline _spline)
    {
        progress = 0;
        loops = 0;
        spline = _spline;
    }

    public bool IsMovementComplete
    {
        get
        {
            // Only Once mode can finish; the exact compare works because overshoot is clamped to
            // 1f.
            return mode == SplineWalkerMode.Once && progress == 1f;
        }
    }

    public int Loops()
    {
        return loops;
    }

    public float Duration()
    {
        return duration;
    }

    public void SetDuration( float _duration )
    {
        duration = _duration;
    }
}
