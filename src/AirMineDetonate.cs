using UnityEngine;

/// <summary>
/// An air mine carried along a path by SplineWalker, which raises DETONATE_AIR_MINE_EVENT_KEY when
/// the mine reaches the end of its path. The event carries no sender, so every mine that is out
/// at that moment goes off.
/// </summary>
public class AirMineDetonate : MonoBehaviour
{
    public GameObject explosionParticle;
    public AudioClip explosionSound;
    [Range(0f, 1f)]
    public float explosionSoundVolume = 0.75f;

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
    /// tracking it. Any other mine shows its explosion and is destroyed.
    /// </summary>
    void Detonate()
    {
        BaseEnemy enemy = GetComponent<BaseEnemy>();
        if (enemy != null)
        {
            enemy.Die();
            return;
        }
        if (explosionParticle)
        {
            GameObject explosion = Instantiate(explosionParticle, transform.position, Quaternion.identity, Camera.main.transform);
            explosion.SetActive(true);
            Destroy(explosion, 2f);
        }
        if (explosionSound)
        {
            AudioManager.instance.PlaySingle(explosionSound, explosionSoundVolume);
        }
        Destroy(gameObject);
    }
}
