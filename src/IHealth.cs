using UnityEngine;

/// <summary>
/// Anything with a health bar. HealthBarComponent reads the scale to size the bar.
/// </summary>
public interface IHealth
{
    /// <summary>
    /// Current health as a fraction of the maximum, 0 to 1.
    /// </summary>
    float GetCurrentHealthScale();
}
