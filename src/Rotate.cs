using UnityEngine;

/// <summary>
/// Spins this UI object's RectTransform about z and slows it to rest within spinDuration real
/// seconds, which is shorter than the 3 s DailySpin waits before it reads the wheel's angle.
/// </summary>
public class Rotate : MonoBehaviour
{
    /// <summary>
    /// Real seconds from the start of a spin until it rests.
    /// </summary>
    public float spinDuration = 2.5f;

    bool _isSpinning;
    float _elapsed;
    float _startAngle;
    float _totalAngle;

    /// <summary>
    /// speed is the starting turn in degrees per 1/60 s frame; the spin slows evenly and rests
    /// wherever it ends. 50 turns about ten full rounds over 2.5 s.
    /// </summary>
    public void StartRotation(float speed)
    {
        StartSpin(SpinAngle(speed));
    }

    /// <summary>
    /// Like StartRotation, but the spinner rests on an angle picked at random, 1 to 359 degrees,
    /// so it never rests on the 0 boundary that pays nothing. The whole rounds of the spin are kept.
    /// </summary>
    public void StartSpinnerRotation(float speed)
    {
        float startAngle = transform.localEulerAngles.z;
        float restAngle = Random.Range(1f, 359f);
        float wholeRounds = Mathf.Round(SpinAngle(speed) / 360f) * 360f;
        float toRest = ((restAngle - startAngle) % 360f + 360f) % 360f;
        StartSpin(wholeRounds + toRest);
    }

    /// <summary>
    /// An even slow-down from speed to 0 covers half of speed times the spin time.
    /// </summary>
    float SpinAngle(float speed)
    {
        return speed * 60f * spinDuration / 2f;
    }

    void StartSpin(float totalAngle)
    {
        _startAngle = transform.localEulerAngles.z;
        _totalAngle = totalAngle;
        _elapsed = 0f;
        _isSpinning = true;
    }

    /// <summary>
    /// Unscaled time, so the wheel turns whatever the time scale is. The angle covered so far is
    /// total * (1 - (1 - t)^2), the distance of an even slow-down, which ends at rest exactly on
    /// start + total.
    /// </summary>
    void Update()
    {
        if (!_isSpinning)
        {
            return;
        }
        _elapsed += Time.unscaledDeltaTime;
        float t = Mathf.Clamp01(_elapsed / spinDuration);
        float covered = _totalAngle * (1f - (1f - t) * (1f - t));
        transform.localEulerAngles = new Vector3(0f, 0f, (_startAngle + covered) % 360f);
        if (t >= 1f)
        {
            _isSpinning = false;
        }
    }
}
