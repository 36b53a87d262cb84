using UnityEngine;

/// <summary>
/// A bullet fired by the player's guns. The gun's shot makes it fly up. Each enemy it hits takes
/// Damage and wears the bullet down; at zero it goes back to the bullet pool.
/// </summary>
public class BasePlayerBullet : UbhMonoBehaviour
{
    public float MaximumHealth = 1f;
    public float Damage = 1f;

    private float _CurrentHealth;

    /// <summary>
    /// Runs each time the bullet comes out of the pool, so every shot starts whole.
    /// </summary>
    private void OnEnable()
    {
        _CurrentHealth = MaximumHealth;
    }

    public void GetDamaged(float amount)
    {
        _CurrentHealth -= amount;
        if (_CurrentHealth <= 0)
        {
            UbhObjectPool.Instance.ReleaseGameObject(gameObject, false);
        }
    }
}
