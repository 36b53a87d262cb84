using UnityEngine;

/// <summary>
/// The coin magnet the player owns. Its level lives in saved prefs (PlayerPrefsManager magnet
/// level), so the object itself holds nothing.
/// </summary>
public class Magnet
{
}
