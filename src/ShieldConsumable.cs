using UnityEngine;

/// <summary>
/// The shield the player owns: its upgrade level and how many are held. PlayerInventory saves
/// both through PlayerPrefsManager after each change.
/// </summary>
public class ShieldConsumable
{
    int level;
    int quantity;

    public ShieldConsumable(int level, int quantity)
    {
        this.level = level;
        this.quantity = quantity;
    }

    public int GetLevel()
    {
        return level;
    }

    public void SetLevel(int level)
    {
        this.level = level;
    }

    public int GetQuantity()
    {
        return quantity;
    }

    public void SetQuantity(int quantity)
    {
        this.quantity = quantity;
    }
}
