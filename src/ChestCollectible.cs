using UnityEngine;

/// <summary>
/// A chest dropped by a boss. Picked up, its chest goes into the player's inventory.
/// </summary>
public class ChestCollectible : BaseCollectible
{
    public ChestModel chest;

    protected override void Collect(Collider2D playerBody)
    {
        PlayerInventory.instance.AddChest(chest);
    }
}
