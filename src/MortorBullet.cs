/*
 * Moves a bullet along one axis at a time: the speed sign flips every behaviourSwitchDuration
 * seconds, the axis toggles every 3 s, and after lifeTime seconds it explodes and is destroyed.
 */
using UnityEngine;

public class MortorBullet : MonoBehaviour
{
    public float speed;
    public float behaviourSwitchDuration;

    bool upwardMovement;
    public float lifeTime;
    public int damage = 5;
    public GameObject explosionParticle;
    public AudioClip explosiveSound;

    CircleCollider2D collider;

    private void Start()
    {
        // InvokeRepeating first fires after the given delay, so the first flip comes after one
        // full interval.
        InvokeRepeating("GoReverseFarward", behaviourSwitchDuration, behaviourSwitchDuration);
        InvokeRepeating("GoLeftRight", 3, 3);
        Invoke("DoExplosions", lifeTime);
        collider = GetComponent<CircleCollider2D>();
        collider.enabled = false;
    }
    private void FixedUpdate()
    {
        // upwardMovement starts false, so the bullet moves along x first; in FixedUpdate,
        // Time.deltaTime gives the fixed step.
        Vector3 position = transform.position;
        if (upwardMovement)
        {
            position.y += speed * Time.deltaTime;
            transform.position = position;
        }
        else
        {
            position.x += speed * Time.deltaTime;
            transform.position = position;
        }
    }
    void GoReverseFarward()
    {
        speed = speed * -1f;
    }
    void GoLeftRight()
    {
        upwardMovement = !upwardMovement;
    }

    public void DoExplosions()
    {
        // The collider stays off until now, so damage can only occur during the 1.5 s before
        // destruction.
        collider.enabled = true;
        if (explosionParticle)
        {
            // The explosion is a child of the bullet, so it goes when the bullet is destroyed at
            // 1.5 s.
            GameObject explosion = Instantiate(explosionParticle, transform.position, Quaternion.identity, gameObject.transform);
            explosion.SetActive(true);
            GetComponent<SpriteRenderer>().enabled = false;
            Destroy(explosion, 2f);
        }
        if (explosiveSound)
        {
                AudioManager.instance.PlaySingle(explosiveSound,0.75f);
        }
        Destroy(gameObject, 1.5f);
    }
}
