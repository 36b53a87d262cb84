using UnityEngine;

/// <summary>
/// A drop left by a destroyed enemy. It spreads out from where it spawned and stops; when the
/// player's body touches it, it is picked up and goes back to the pool. Coins count toward the
/// level, and health, shield and rapid-fire drops give what their type says.
/// </summary>
public class BaseCollectible : MonoBehaviour
{
    public enum CollectibleType
    {
        Coin,
        Health,
        Shield,
        RapidFire
    }

    public CollectibleType collectibleType;

    [SerializeField]
    private float spreadDistance = 1f;
    [SerializeField]
    private float bossSpreadDistance = 2.5f;
    [SerializeField]
    private float moveSpeed = 3f;
    [SerializeField]
    private float shieldDuration = 5f;

    private Vector3 targetPosition;
    private bool isMoving;

    /// <summary>
    /// Picks a random point around the spawn point and moves there. A boss drop spreads wider.
    /// </summary>
    public void MoveAndStop(bool isBossDrop)
    {
        float distance = isBossDrop ? bossSpreadDistance : spreadDistance;
        targetPosition = new Vector3(transform.position.x + Random.Range(-distance, distance), transform.position.y + Random.Range(-distance, distance), transform.position.z);
        isMoving = true;
    }

    void Update()
    {
        if (isMoving)
        {
            transform.position = Vector3.MoveTowards(transform.position, targetPosition, moveSpeed * Time.deltaTime);
            if (transform.position == targetPosition)
            {
                isMoving = false;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag(DataConstants.STR_PLAYER_BODY_TAG))
        {
            isMoving = false;
            Collect(other);
            UbhSingletonMonoBehavior<UbhObjectPool>.Instance.ReleaseGameObject(gameObject, false);
        }
    }

    /// <summary>
    /// What picking this drop up gives. playerBody is the player's collider that touched it.
    /// </summary>
    protected virtual void Collect(Collider2D playerBody)
    {
        switch (collectibleType)
        {
            case CollectibleType.Coin:
                LevelManager.instance.OnCoinCollection();
                break;
            case CollectibleType.Health:
                playerBody.GetComponent<PlayerHealth>().UpgradeHealth();
                EventHub.TriggerEvent(DataConstants.HEALTH_SLIDER_VALUE_CHANGE_EVENT_KEY);
                break;
            case CollectibleType.Shield:
                // Run on the level manager, since this drop is back in the pool at once.
                LevelManager.instance.StartCoroutine(CoroutineContrioller.StartCoroutineWithEventCallBack(shieldDuration, DataConstants.RESUME_DAMAGE_EVENT_KEY, DataConstants.STOP_DAMAGE_EVENT_KEY));
                break;
            case CollectibleType.RapidFire:
                PlayerPrefsManager.SetRapidFireQuantity(PlayerPrefsManager.GetRapidFireQuantity() + 1);
                break;
        }
    }
}
