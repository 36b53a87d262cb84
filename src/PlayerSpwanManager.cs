using UnityEngine;

/// <summary>
/// In the level scene. When the level starts, the player's ship (already in the scene at its start
/// point) is put below the screen and flies up to that start point.
/// </summary>
public class PlayerSpwanManager : MonoBehaviour
{
    [SerializeField]
    private float entryDistance = 8f;

    /// <summary>
    /// Before any Start: the ship's guns are built for the ship and gun level the inventory holds.
    /// </summary>
    void Awake()
    {
        GunManagerWorkshop guns = GameObject.FindWithTag(DataConstants.STR_PLAYER_TAG).GetComponent<GunManagerWorkshop>();
        guns._shipNo = PlayerInventory.instance.GetCurrentShip();
        guns._shipLevel = PlayerInventory.instance.GetGunLevel();
    }

    void Start()
    {
        PlayerMovement player = GameObject.FindWithTag(DataConstants.STR_PLAYER_TAG).GetComponent<PlayerMovement>();
        Vector3 startPoint = player.transform.position;
        player.transform.position = new Vector3(startPoint.x, startPoint.y - entryDistance, startPoint.z);
        // The ship's own movement carries it up to the start point.
        player.desiredPos = startPoint;
    }
}
