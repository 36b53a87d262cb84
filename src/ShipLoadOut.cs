using System;
using UnityEngine;

/// <summary>
/// What the player's ship carries: its gun level. Saved as JSON in prefs, with the gun level also
/// written where PlayerPrefsManager.GetGunLevel reads it.
/// </summary>
[Serializable]
public class ShipLoadOut
{
    [SerializeField]
    int gunLevel;

    /// <summary>
    /// A first run has no saved loadout (null), so the gun level starts from the saved gun level.
    /// </summary>
    public void Initialize()
    {
        string savedLoadOut = PlayerPrefsManager.GetShipLoadOut();
        if (savedLoadOut != null)
        {
            JsonUtility.FromJsonOverwrite(savedLoadOut, this);
        }
        else
        {
            gunLevel = PlayerPrefsManager.GetGunLevel();
        }
    }

    /// <summary>
    /// Raises the saved gun level, which other places (the economy tester) may have written since.
    /// </summary>
    public void UpgradeGun()
    {
        gunLevel = PlayerPrefsManager.GetGunLevel() + 1;
        PlayerPrefsManager.SetGunLevel(gunLevel);
        PlayerPrefsManager.SetShipLoadOut(JsonUtility.ToJson(this));
    }
}
