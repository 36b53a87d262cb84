using UnityEngine;

/// <summary>
/// A gun power-up drop. Picked up, it raises the player's guns by Increment levels for a while
/// (GunManagerWorkshop.LevelUpGuns). view shows the icon of the gun level it gives.
/// </summary>
public class PowerUpsCollectable : BaseCollectible
{
    public int Increment;
    public SpriteRenderer view;

    protected override void Collect(Collider2D playerBody)
    {
        GameObject.FindWithTag(DataConstants.STR_PLAYER_TAG).GetComponentInChildren<GunManagerWorkshop>().LevelUpGuns(Increment);
    }
}
