/*
 * Tracks the player's hit points and applies damage from trigger contacts. It also drives the
 * floating percentage text, hit feedback and death. Awake adds a level-based bonus from healthmeta
 * to the inspector base maximum, fills health to that maximum, and scales the regeneration values
 * by it. OnTriggerEnter2D sends enemy bullets and layer 9 contacts into GetDamaged, which lowers
 * _CurrentHealth, refreshes the text, raises the slider change event and calls Die at zero or
 * below. Die either offers a one-time extra life by slowing time and hiding the player's parent
 * object, or plays the death effects and raises level failed. Event hub listeners toggle the
 * shield and boss-death flags that block damage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PlayerHealth : MonoBehaviour, IHealth
{
    /// <summary>
    /// Can drop below zero when a hit is larger than the health left; GetCurrentHealthScale clamps
    /// the ratio, CalculatePlayerHealthPercentage does not.
    /// </summary>
    public float _CurrentHealth;
    [SerializeField]
    private SpriteRenderer playerSprite;
    public TextMesh playerHealthPercentageText;
    public PlayerHealthMeta healthmeta;

    /// <summary>
    /// Set by the stop-damage event and cleared by the resume event; while true, neither damage
    /// branch in OnTriggerEnter2D runs.
    /// </summary>
    bool isShieldOn;
    public float playerHealthPercentage;
    public GameObject dangerScreen, hitScreen;

    private Image dangerScreenImage;
    private Color redScreenAlpha;

    bool penalty;

    float bonus;

    public GameObject playerDeathParticle;
    bool regenerateHealth = true;
    int regenerateAmount = 1;
    [RangeAttribute(0f, 1f)]
    public float playerExplosionSoundVolume = 0.5f;
    /// <summary>
    /// Awake multiplies this and bonusIncrementValue by _MaxHealth, so with a final maximum of 5 it
    /// becomes 0.005.
    /// </summary>
    float healthRegeneration = 0.001f;
    float bonusIncrementValue = 0.0000002f;

    private bool isBossDead;
    private AudioListener cameraListener;


    public AudioClip playerExplosionSound;
    bool isScreenShakeable;


    float dangerTime = 10f;


    float targetPercentage;
    public Color hurtColor;
    private Color originalColor;

    [SerializeField]
    private MeshRenderer HealthPercentageMeshRenderer;

    [SerializeField]
    private GameObject waves;
    [SerializeField]
    public float _MaxHealth = 2;

    float regenerationPercentage = 50f;
    float regenerationStartPercentage = 10f;
    float regenerationPercentageBonus = 60f;

    /// <summary>
    /// 1 means the extra-life offer is still open. Die sets it to 0 when it makes the offer, and
    /// OnLevelWasLoaded sets it back to 1.
    /// </summary>
    int extraLifeCounter = 1;

    void Awake()
    {
        // Reads PlayerInventory.instance below, so the inventory singleton must already exist when
        // this Awake runs.
        ReferenceManager.instance.SetPlayerHealthRefference(this);
        isScreenShakeable = true;
        isShieldOn = false;
        _MaxHealth += healthmeta.GetPlayerHealthForLevel(PlayerInventory.instance.PlayerHealthLevel);
        _CurrentHealth = _MaxHealth;
        isBossDead = false;
        originalColor = playerSprite.color;
        playerSprite.color = originalColor;

        healthRegeneration = healthRegeneration * _MaxHealth;
        bonusIncrementValue = bonusIncrementValue * _MaxHealth;

        // Half of the maximum, since regenerationPercentage is 50: a maximum of 5 gives 2.5 hit
        // points.
        targetPercentage = (regenerationPercentage * _MaxHealth) / 100f;

        playerHealthPercentage = CalculatePlayerHealthPercentage();
        // The cast truncates, so 2 of 3 hit points (66.67) shows as "66%".
        playerHealthPercentageText.text = ((int)playerHealthPercentage).ToString() + "%";
        HideHealthPercentage();

        // Puts the text mesh in the "Player" sorting layer at order 6 so it sorts against the
        // sprites.
        HealthPercentageMeshRenderer.sortingLayerName = "Player";
        HealthPercentageMeshRenderer.sortingOrder = 6;
    }

    void OnLevelWasLoaded()
    {
        extraLifeCounter = 1;
    }

    private void OnEnable()
    {
        // A deactivation stops the shake cooldown before it resets the flag.
        isScreenShakeable = true;
        EventHub.AttachListener(DataConstants.STOP_DAMAGE_EVENT_KEY, StopDamage);
        EventHub.AttachListener(DataConstants.RESUME_DAMAGE_EVENT_KEY, ResumeDamage);
        EventHub.AttachListener(DataConstants.STOP_DAMAGE_BOSS_DEATH_EVENT_KEY, StopDamageBossDeath);
        EventHub.AttachListener(DataConstants.SHOW_HEALTH_PERCENTAGE_EVENT_KEY, ShowHealthPercentage);
        EventHub.AttachListener(DataConstants.HIDE_HEALTH_PERCENTAGE_EVENT_KEY, HideHealthPercentage);
        EventHub.AttachListener(DataConstants.SHOW_HEALTH_WITH_WAIT_EVENT_KEY, ShowHealthWithWait);
        EventHub.AttachListener(DataConstants.WAIT_COMPLETED_FOR_EXTRA_LIFE_EVENT_KEY, WaitCompletedForExtraLife);
    }
    private void OnDisable()
    {
        EventHub.DetachListener(DataConstants.STOP_DAMAGE_EVENT_KEY, StopDamage);
        EventHub.DetachListener(DataConstants.RESUME_DAMAGE_EVENT_KEY, ResumeDamage);
        EventHub.DetachListener(DataConstants.STOP_DAMAGE_BOSS_DEATH_EVENT_KEY, StopDamageBossDeath);
        EventHub.DetachListener(DataConstants.SHOW_HEALTH_PERCENTAGE_EVENT_KEY, ShowHealthPercentage);
        EventHub.DetachListener(DataConstants.HIDE_HEALTH_PERCENTAGE_EVENT_KEY, HideHealthPercentage);
        EventHub.DetachListener(DataConstants.SHOW_HEALTH_WITH_WAIT_EVENT_KEY, ShowHealthWithWait);
        EventHub.DetachListener(DataConstants.WAIT_COMPLETED_FOR_EXTRA_LIFE_EVENT_KEY, WaitCompletedForExtraLife);
    }
    /// <summary>
    /// With a maximum of 5 and 5 health, the default amount of 1 leaves 4, and the text shows
    /// "80%".
    /// </summary>
    void GetDamaged(float amount = 1)
    {
        EventHub.TriggerEvent(DataConstants.HEALTH_SLIDER_VALUE_CHANGE_EVENT_KEY);
        playerSprite.color = Color.Lerp(originalColor, hurtColor, Mathf.PingPong(Time.time * 5f, 1f));

        Color normalColor = playerSprite.color;

        playerSprite.color = Color.Lerp(normalColor, originalColor, Mathf.PingPong(Time.time * 5f, 1f));

        AudioManager.instance.PlayPlayerHitSound();

        _CurrentHealth -= amount;

        // The text is only shown and queued to hide after two real seconds while the player is
        // still alive.
        if (_CurrentHealth > 0)
        {
            ShowHealthPercentage();
            StartCoroutine(WaitHealthText());
        }

        playerHealthPercentage = CalculatePlayerHealthPercentage();
        playerHealthPercentageText.text = ((int)playerHealthPercentage).ToString() + "%";
        EventHub.TriggerEvent(DataConstants.HEALTH_SLIDER_VALUE_CHANGE_EVENT_KEY);
            

        // The text is updated before this check, so an overkill hit can show a negative value: 2
        // health hit for 3 with a maximum of 5 shows "-20%".
        if (_CurrentHealth <= 0)
        {
            Die();
        }
    }
    public void Die()
    {
        // Cached here because WaitCompletedForExtraLife reuses this reference, so Die must run
        // before it.
        cameraListener = Camera.main.GetComponent<AudioListener>();
        // The offer needs the first death this level and either a loaded video ad or more than 150
        // coins.
        if (extraLifeCounter == 1 && (AdController.instance.isVideoAdLoaded() || PlayerInventory.instance.GetCoins() > 150))
        {
            EventHub.TriggerEvent(DataConstants.SHOW_EXTRA_LIFE_BUTTON_EVENT_KEY);
            EventHub.TriggerEvent(DataConstants.EXTRA_HEALTH_EVENT_KEY);
            extraLifeCounter = 0;
            cameraListener.enabled = true;
            // Slows the game almost to a stop while the offer is shown; NormalSpeed sets the scale
            // back to 1.
            Time.timeScale = 0.01f;
            // Deactivates rather than destroys the parent so WaitCompletedForExtraLife can
            // reactivate it.
            transform.parent.gameObject.SetActive(false);
        }
        else
        {
            AudioManager.instance.PlaySingle(playerExplosionSound, playerExplosionSoundVolume);
            if (playerDeathParticle)
            {
                // Needs an object tagged "Wave" in the scene to parent the particle under.
                GameObject waves = GameObject.FindWithTag("Wave");
                Instantiate(playerDeathParticle, transform.position, Quaternion.identity, waves.transform);
            }

            EventHub.TriggerEvent(DataConstants.LEVEL_FAILED_EVENT_KEY);
            Destroy(transform.parent.gameObject);
            cameraListener.enabled = true;

        }
    }
    /// <summary>
    /// On acceptance, reactivates the player with full health and its collider off for three real
    /// seconds. Otherwise it calls Die again, where extraLifeCounter is now 0, so the level fails.
    /// </summary>
    public void WaitCompletedForExtraLife()
    {
        EventHub.TriggerEvent(DataConstants.HIDE_EXTRA_LIFE_BUTTON_EVENT_KEY);
        if (UIManager.instance.isExtraLifeButtonPressed)
        {
            this.transform.parent.gameObject.SetActive(true);
            this.gameObject.GetComponent<PolygonCollider2D>().enabled = false;
            this.gameObject.GetComponent<Animator>().enabled = true;
            StartCoroutine(ActivateCollider());
            cameraListener.enabled = false;
            UIManager.instance.isExtraLifeButtonPressed = false;
            _CurrentHealth = _MaxHealth;
            playerHealthPercentage = CalculatePlayerHealthPercentage();
            playerHealthPercentageText.text = ((int)playerHealthPercentage).ToString() + "%";
            EventHub.TriggerEvent(DataConstants.HEALTH_SLIDER_VALUE_CHANGE_EVENT_KEY);
        }
        else
        {
            Die();
        }
    }
    IEnumerator ActivateCollider()
    {
        print("Enter to deactive animation");
        // Real time is used so the lowered Time.timeScale does not stretch the invulnerable
        // period.
        yield return new WaitForSecondsRealtime(3);
        this.gameObject.GetComponent<PolygonCollider2D>().enabled = true;
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
            penalty = true;

            // Pooled bullets deal 1 damage and go back to the pool, and mortars deal their own
            // damage. Any bullet here still shakes the screen, even one that deals no damage.
            if (other.gameObject.CompareTag(DataConstants.STR_ENEMY_BULLET_TAG) && !isShieldOn && !isBossDead)
            {
                if (other.gameObject.GetComponent<ReleaseToPool>())
                {
                    GetDamaged();
                    ReleaseToPool release = other.gameObject.GetComponent<ReleaseToPool>();
                    release.GetReleasedToPool();
                }
                else if (other.gameObject.GetComponent<MortarBehavior>())
                {
                    GetDamaged(other.gameObject.GetComponent<MortarBehavior>().damage);
                }
               

            ScreenShake();
            ShowHealthPercentage();
            }

            // Unlike the bullet branch above, this one is blocked only by the shield, not by the
            // boss-death flag.
            if (other.gameObject.layer == 9 && !isShieldOn)
            {
                if (other.GetComponent<MortarBehavior>() != null)
                {
                    float mortarDamage = other.GetComponent<MortarBehavior>().damage;
                    GetDamaged(mortarDamage);
                }
                else if (other.GetComponent<RotationMortar>())
                {
                    float mortarDamage = other.GetComponent<RotationMortar>().damageToPlayer;
                    GetDamaged(mortarDamage);
                }
                else
                {

                    GetDamaged();
                    ScreenShake();
                }

                ShowHealthPercentage();
            }
        
    }

    private void ScreenShake()
    {
        // Runs at most once per second of scaled time, and never once health has reached zero.
        if(isScreenShakeable && _CurrentHealth>0)
        {
            StartCoroutine(WaitForScreenShake());
            Camera.main.DOShakePosition(.2f, 0.5f, 2, 90f, true);
            isScreenShakeable = false;
        }
    }
    private IEnumerator WaitForScreenShake()
    {
        // Scaled time, so this cooldown lasts longer whenever Time.timeScale is lowered.
        yield return new WaitForSeconds(1f);
        isScreenShakeable = true;
    }

    public float GetCurrentHealthScale()
    {
        // Clamped to 0..1: -1 of 5 gives 0 rather than -0.2.
        return Mathf.Clamp01(_CurrentHealth / _MaxHealth);
    }

    private void StopDamage()
    {
        isShieldOn = true;
    }
    private void ResumeDamage()
    {
        isShieldOn = false;
    }
    public void StopDamageBossDeath()
    {
        isBossDead = true;
    }
    /// <summary>
    /// Caps the sum at the maximum: 4.5 health plus 1 with a maximum of 5 gives 5. The percentage
    /// and text are not refreshed here.
    /// </summary>
    public void UpgradeHealth(int incrementValue = 1)
    {
        if ((_CurrentHealth + incrementValue) <= _MaxHealth)
        {
            _CurrentHealth = _CurrentHealth + incrementValue;
        }
        else
        {
            _CurrentHealth = _MaxHealth;
        }
    }

    public float CalculatePlayerHealthPercentage()
    {
        return ((_CurrentHealth * 100f) / _MaxHealth);
    }
    public void ShowHealthPercentage()
    {
        // Fades the text material's alpha to full over one second; HideHealthPercentage fades it
        // back to zero the same way.
        HealthPercentageMeshRenderer.material.DOFade(1f, 1f);
    }
    private IEnumerator WaitHealthText()
    {
        // Real time, so the text still hides on schedule while time is slowed.
        yield return new WaitForSecondsRealtime(2f);
        HideHealthPercentage();
    }
    public void HideHealthPercentage()
    {

        HealthPercentageMeshRenderer.material.DOFade(0f, 1f);
    }
    public void ShowHealthWithWait()
    {
        ShowHealthPercentage();
        StartCoroutine(WaitHealthText());
    }
    public void NormalSpeed()
    {
        Time.timeScale = 1;
    }

    public float GetHealth()
    {
        return _CurrentHealth;
    }

}
