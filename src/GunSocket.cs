using UnityEngine;

/// <summary>
/// One gun mount of a ship and the level of the gun in it.
/// </summary>
public class GunSocket
{
    int level;

    public int GetLevel()
    {
        return level;
    }

    public void SetLevel(int level)
    {
        this.level = level;
    }
}
