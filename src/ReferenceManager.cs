using UnityEngine;

/// <summary>
/// Level-scene holder of the player's health. The player registers itself when it wakes, and the
/// event that follows lets LevelManager pick it up and start the first wave.
/// </summary>
public class ReferenceManager : MonoBehaviour
{
    public static ReferenceManager instance;

    PlayerHealth playerHealth;

    private void Awake()
    {
        instance = this;
    }

    public void SetPlayerHealthRefference(PlayerHealth health)
    {
        playerHealth = health;
        EventHub.TriggerEvent(DataConstants.PLAYER_HEALTH_REFERENCE_EVENT_KEY);
    }

    public PlayerHealth GetPlayerHealth()
    {
        return playerHealth;
    }
}
