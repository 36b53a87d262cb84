using UnityEngine;

/// <summary>
/// An air mine carried along a path by SplineWalker, which raises DETONATE_AIR_MINE_EVENT_KEY when
/// the mine reaches the end of its path. The event carries no sender, so every mine that is out
/// at that moment goes off.
/// </summary>
public class AirMineDetonate : MonoBehaviour
{
    private void OnEnable()
    {
        EventHub.AttachListener(DataConstants.DETONATE_AIR_MINE_EVENT_KEY, Detonate);
    }

    private void OnDisable()
    {
        EventHub.DetachListener(DataConstants.DETONATE_AIR_MINE_EVENT_KEY, Detonate);
    }

    /// <summary>
    /// A mine that is an enemy dies as one, so its own death effects play and the waves stop
    /// tracking it. Any other mine is destroyed.
    /// </summary>
    void Detonate()
    {
        BaseEnemy enemy = GetComponent<BaseEnemy>();
        if (enemy != null)
        {
            enemy.Die();
            return;
        }
        Destroy(gameObject);
    }
}
