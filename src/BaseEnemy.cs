/*
 * Implements the shared life cycle of a shooting enemy. On each enable it scales health and shot
 * delay by difficulty once, resets health and reads reward prefabs from the level. It then takes
 * damage from player bullets, megabombs and body contact. When health reaches zero, Die spawns
 * effects, a chest and at most one kind of reward, adds score and hands over to DestroySelf.
 * DestroySelf either returns the object to the pool or shows a dead sprite before destroying it,
 * and the _Alive flag guards these exits so kill events and rewards happen once per life.
 * Subclasses supply OnStart, OnGetHurt and OnDeath, and BaseEnemyView supplies the sprites the
 * death path uses.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using TMPro;
using DG.Tweening;

public abstract class BaseEnemy : UbhMonoBehaviour, IHealth
{
    #region Original Enemy Variables

    //Audio
    public AudioClip explosions;
    public AudioClip hurtSound;
    public AudioClip shotSound;
    public AudioClip hitSound;
    [Range(0f, 1f)]
    public float explosionsVolume = 0.5f;
    [Range(0f, 1f)]
    public float hurtSoundVolume = 0.3f;
    [Range(0f, 1f)]
    public float shotSoundVolume = 0.1f;
    [Range(0f, 1f)]
    public float hitSoundVolume = 0.15f;
    // Health
    [SerializeField]
    protected float _CurrentHealth;
    [SerializeField]
    public float _MaxHealth;

    //Difficusty Multiplying variables
    #region Difficulty Multipliers
    [SerializeField]
    private float easyDifficultyHealthMultiplier = 1f;

    [SerializeField]
    private float mediumDifficultyHealthMultiplier = 1.5f;

    [SerializeField]
    private float hardDifficultyHealthMultiplier = 2f;

    [SerializeField]
    private float easyDifficultyBulletSpeedMultiplier = 1f;

    [SerializeField]
    private float mediumDifficultyBulletSpeedMultiplier = 1.5f;

    [SerializeField]
    private float hardDifficultyBulletSpeedMultiplier = 2f;

    [SerializeField]
    private float easyDifficultyBulletDelayMultiplier = 1f;

    [SerializeField]
    private float mediumDifficultyBulletDelayMultiplier = 0.5f;

    [SerializeField]
    private float hardDifficultyBulletDelayMultiplier = 0.25f;
    #endregion
    //Difficusty Multiplying variables

    private UbhShotCtrl _enemyShotCtrl;

    //Shot Patterns
    [SerializeField]
    private GameObject _shotSpeed;

    // Temp Data
    private readonly string _PlayerBulletTag = DataConstants.STR_PLAYER_BULLET_TAG;

    [SerializeField]
    [Range(0f, 1f)]
    private float _DamageToPlayerBullet = 1f;

    private bool _Alive;
    // Difficulty scales the stored health and shot delay in place, so only once per instance: a
    // pooled enemy comes back through Initialize already scaled.
    private bool _DifficultyApplied;

    [SerializeField]
    [Range(0f, 1f)]
    private float _DamageOnCollisonWithPlayer;
    [SerializeField]
    [Range(0f, 1f)]
    private float _DamageToPlayer = 0.3f;

    protected BaseEnemyView _View;

    [SerializeField]
    private GameObject _DeathParticle;
    [SerializeField]
    private GameObject DeathSprite;
    [SerializeField]
    public GameObject _DeathReward;
    private GameObject _PowerUpReward;
    private GameObject _HealthCollectibleReward;
    private GameObject _ShieldCollectibleReward;
    private GameObject _RapidFireCollectibleReward;
    public GameObject _collectibleIndicationIcon;
    private GameObject collectibleIndicator;
    [SerializeField]
    public Vector2 _RewardsMinMax;
    private int scoreMovementForce = 10;
    //For Boss Crash Defeat
    [SerializeField]
    private GameObject _ChestReward;
    [SerializeField]
    private ChestModel chest;

    //Reward
    private bool spawnPowerUp;
    private int _powerUpIncrement;
    private bool spawnHealthCollectible;
    private bool spawnRapidFireCollectible;
    private bool spawnShieldCollectible;
    public int numberOfRewardsToSpawn;

    //DeathState
    public bool hasDeathState;
    /// <summary>
    /// Instance ID of the enemy most recently passed to DestroySelf, written just before
    /// REMOVE_ENEMY_FROM_LIST is raised so listeners of that event can read it.
    /// </summary>
    public static int lastDestroyedEnemy;

    //HealthIdle
    public bool hasIdleBehave;
    /// <summary>
    /// A percentage of _MaxHealth from 0 to 100, compared in GetHurt.
    /// </summary>
    public float idleHealthCutOff;

    //Score
    private GameObject scoreText;
    #endregion original enemy variabl

    public float DamageToPlayer
    {
        get
        {
            return _DamageToPlayer;
        }
        set
        {
            _DamageToPlayer = value;
        }
    }
    void Start()
    {

    }

    private void OnEnable()
    {
        // Runs on first activation and again whenever the object is re-enabled, as on reuse, so
        // each life starts at full health.
        Initialize();
    }

    public void Initialize()
    {
        if (!_DifficultyApplied)
        {
            AssignMaxHealthWithDifficulty();
            AssignShotDelayWithDifficulty();
            _DifficultyApplied = true;
        }
        // Health is reset after scaling, so every life uses the scaled maximum.
        _CurrentHealth = _MaxHealth;
        _Alive = true;
        // OnStart runs before _View is fetched, so on the first enable a subclass still sees _View
        // unset.
        OnStart();
        _View = GetComponent<BaseEnemyView>();

        // Reward prefabs are read from LevelManager on every enable, so LevelManager.instance must
        // exist by then.
        _ShieldCollectibleReward = LevelManager.instance._shield;
        _HealthCollectibleReward = LevelManager.instance._healthCollectible;
        _PowerUpReward = LevelManager.instance._powerUpReward;
        _RapidFireCollectibleReward = LevelManager.instance._rapidFire;

        if (GetComponent<UbhShotCtrl>())
        {
            GetComponent<UbhShotCtrl>().shotSound = shotSound;
        }

        AssignShotEvent();
    }

    public void ActivateCollectibleIndicator()
    {
        // Loads the icon prefab and parents a copy under this enemy at a fixed local offset. The
        // field keeps only the latest copy, and DeactivateAllCollectible destroys it.
        _collectibleIndicationIcon = Resources.Load(DataConstants.RESOURCES_COLLECTIBLE_INDICATION_ICON_PATH) as GameObject;
        GameObject indicator = Instantiate(_collectibleIndicationIcon.gameObject, gameObject.transform);
        indicator.gameObject.transform.localPosition = new Vector3(0.4f, -0.6f, 0);
        collectibleIndicator = indicator;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag(_PlayerBulletTag))
        {
            // Bullet and enemy damage each other: the enemy loses the bullet's Damage, while the
            // bullet loses a share of its own maximum health.
            BasePlayerBullet bullet = other.GetComponentInParent<BasePlayerBullet>();
            float damage = _DamageToPlayerBullet * bullet.MaximumHealth;
            GetHurt(bullet.Damage);
            bullet.GetDamaged(damage);
            AudioManager.instance.PlaySingle(hitSound, hitSoundVolume);
        }

        if (other.gameObject.CompareTag(DataConstants.STR_PLAYER_BODY_TAG))
        {
            float damage = _DamageOnCollisonWithPlayer * _MaxHealth;
            GetHurt(damage);
        }

    }

    /// <summary>
    /// Applies the same damage rules as OnTriggerEnter2D plus megabombs, but returns the damage
    /// dealt. If several tag checks match, the last one's amount is returned, and the bullet is
    /// looked up on the collider itself rather than on its parents.
    /// </summary>
    public float OnTriggerEnter2DCustom(Collider2D other)
    {
        float damageTaken = 0;
        if (other.gameObject.CompareTag(_PlayerBulletTag))
        {
            BasePlayerBullet bullet = other.GetComponent<BasePlayerBullet>();
            float damage = _DamageToPlayerBullet * bullet.MaximumHealth;
            GetHurt(bullet.Damage);
            bullet.GetDamaged(damage);
            AudioManager.instance.PlaySingle(hitSound, hitSoundVolume);
            damageTaken = bullet.Damage;
        }
        // Megabomb damage equals the megabomb's level, e.g. level 3 removes 3 health.
        if (other.gameObject.tag=="Megabomb")
        {
            GetHurt(PlayerInventory.instance.GetMegabomb().GetLevel());
            damageTaken = PlayerInventory.instance.GetMegabomb().GetLevel();
        }
        if (other.gameObject.CompareTag(DataConstants.STR_PLAYER_BODY_TAG))
        {
            float damage = _DamageOnCollisonWithPlayer * _MaxHealth;
            GetHurt(damage);
            damageTaken = damage;
        }
        return damageTaken;
    }

    /// <summary>
    /// Health may go below zero. The kill and Die are guarded by _Alive, so kill events, rewards and
    /// score are granted once, and a killed enemy's colliders stay off.
    /// </summary>
    private void GetHurt(float amount = 1)
    {
        _CurrentHealth -= amount;


        OnGetHurt();

        if (hurtSound)
        {
            AudioManager.instance.PlaySingle(hurtSound, hurtSoundVolume);
        }
        // ENEMY_KILLED fires before Die and the bonus event fires after it. Bonus listeners
        // therefore run once rewards and score are granted and _Alive is already false.
        if (_CurrentHealth <= 0 && _Alive)
        {
            EventHub.TriggerEvent(DataConstants.ENEMY_KILLED_EVENT_KEY);
            Die();
            EventHub.TriggerEvent(DataConstants.BONUS_ON_ENEMY_KILLED_EVENT_KEY);
        }

        // Because Die cleared _Alive, a killing blow skips this block.
        if (hasIdleBehave && _Alive)

        {
            // At or below the cut-off the first box or polygon collider and the rigidbody are
            // switched on, e.g. 3 of 10 is 30 and passes a cut-off of 40. Nothing here switches
            // them off again.
            if (((_CurrentHealth / _MaxHealth) * 100) <= idleHealthCutOff)
            {

                if (GetComponent<BoxCollider2D>())
                {
                    GetComponent<BoxCollider2D>().enabled = true; 

                }
                else if (GetComponent<PolygonCollider2D>())
                {
                    GetComponent<PolygonCollider2D>().enabled = true;
                }
                
                if (GetComponent<Rigidbody2D>())
                {
                    GetComponent<Rigidbody2D>().simulated = true;
                }
            }
        }
    }

    public void Die()
    {
        // Rewards and OnDeath run while the enemy is still alive and in place. DestroySelf comes
        // last because it clears _Alive and may release or destroy the object.
        if (_Alive)
        {
            SpawnDeathFXAndRewards();
            OnDeath();
            AudioManager.instance.PlaySingle(explosions, explosionsVolume);
            ScoreManager.instance.IncreaseEnemyDeathScore(_MaxHealth);
            
            //Spawn score
            scoreText = Resources.Load("EnemyScore") as GameObject;
            // The score popup is loaded on each death and parented to the main camera. It shows
            // _MaxHealth times the score multiplier, e.g. 30 times 10 is 300, and is destroyed
            // after one second.
            GameObject newScore = Instantiate(scoreText, transform.position, transform.rotation, Camera.main.transform);
            newScore.GetComponent<TextMesh>().text = (_MaxHealth * ScoreManager.instance.enemyScoreMultiplier).ToString();

            Destroy(newScore, 1.0f);
            DestroySelf();
        }
    }

    /// <summary>
    /// Removes the enemy without rewards, score or death effects, though DestroySelf still updates
    /// the achievement counts.
    /// </summary>
    public void OutOfScreenBounds()
    {
        if (_Alive)
        {
            DestroySelf();
        }
    }


  
       

    private void DestroySelf()
    {
        


        // The ID and the removal event go out even when _Alive is already false; everything below
        // runs once per life.
        lastDestroyedEnemy = gameObject.GetInstanceID();
        EventHub.TriggerEvent(DataConstants.REMOVE_ENEMY_FROM_LIST_EVENT_KEY);
        if (_Alive)
        {
            _Alive = false;
            if (EventHub.Instance != null)
            {
                EventHub.TriggerEvent(DataConstants.STR_EVENT_ENEMY_DESTROYED);
            }
            // Bosses are told apart by a BossEnemy component.
            if (gameObject.GetComponent<BossEnemy>())
            {
                AchievmentsInventory.instance.DefeatedBosses++;
            }
            else
            {
                AchievmentsInventory.instance.KilledEnemies++;
            }
            // With a dead sprite on the view, the object is left to SpawnDeathState and never
            // returns to the pool. Otherwise the reward flags and indicator are cleared and the
            // object is released for reuse.
            if (_View && _View._DeadView)
            {
                SpawnDeathState();
            }
            else
            {
                DeactivateAllCollectible();
                UbhSingletonMonoBehavior<UbhObjectPool>.Instance.ReleaseGameObject(gameObject, false);
            }
        }
    }


    private void SpawnDeathState()
    {
        // With hasDeathState, the dead sprite replaces the live one, the colliders and health bar
        // go off and the object lingers for 10 seconds. Without it the object is destroyed at
        // once.
        if (hasDeathState)
        {
            _View._DeadView.gameObject.SetActive(true);
            _View._View.gameObject.SetActive(false);

            DisableComponents();

            Destroy(gameObject, 10);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    private void DisableComponents()
    {
        if (GetComponent<HealthBarComponent>())
        {
            GetComponent<HealthBarComponent>().DisableHealthBar();
        }
        if (GetComponent<BoxCollider2D>())
        {
            GetComponent<BoxCollider2D>().enabled = false;
        }
        if (GetComponent<PolygonCollider2D>())
        {
            GetComponent<PolygonCollider2D>().enabled = false;
        }
    }

    private void SpawnDeathFXAndRewards()
    {
        // Each effect is placed under the first object tagged Wave when one exists, otherwise at
        // the scene root.
        if (_DeathParticle != null)
        {
            GameObject movingObjectsParent = GameObject.FindWithTag("Wave");
            Instantiate(_DeathParticle, transform.position, Quaternion.identity, movingObjectsParent == null ? null : movingObjectsParent.transform);
        }
        // Needs _View set, that is, a BaseEnemyView on this object.
        if (_View.deadStateFire != null)
        {
            GameObject movingObjectsParent = GameObject.FindWithTag("Wave");
            Instantiate(_View.deadStateFire, transform.position, Quaternion.identity, movingObjectsParent == null ? null : movingObjectsParent.transform);
        }
        if (DeathSprite != null)
        {
            GameObject movingObjectsParent = GameObject.FindWithTag("Wave");
            Instantiate(DeathSprite, transform.position, Quaternion.identity, movingObjectsParent == null ? null : movingObjectsParent.transform);
        }

        if (_ChestReward != null)
        {
            // The chest is written onto the spawned instance, which the pool may have used before.
            ChestCollectible chest = UbhSingletonMonoBehavior<UbhObjectPool>.Instance.GetGameObject(_ChestReward, transform.position, Quaternion.identity, false).GetComponent<ChestCollectible>();
            chest.chest = this.chest;
        }


        // Effects and the chest spawn regardless of flags, and SpawnDeathRewards adds at most one
        // reward kind.
        SpawnDeathRewards();
    }

    private void SpawnDeathRewards()
    {
        // Flags are checked in this order and only the first set one counts. A missing prefab, or
        // a RapidFireLevel of zero for rapid fire, spawns nothing, and no coins are given instead.
        if (spawnPowerUp)
        {
            if (_PowerUpReward != null)
            {
                BaseCollectible reward = UbhSingletonMonoBehavior<UbhObjectPool>.Instance.GetGameObject(_PowerUpReward, transform.position, Quaternion.identity, false).GetComponent<BaseCollectible>();
                // The pooled power-up receives the increment passed to ActivatePowerUp.
                reward.GetComponent<PowerUpsCollectable>().Increment = _powerUpIncrement;
                reward.MoveAndStop(false);


                // The icon tier is gun level plus two, capped at 10: level 5 gives icon 7 and
                // level 9 gives 10. The number is appended to the resource path.
                int gunLevel = PlayerInventory.instance.GetGunLevel() + 2;
                if(gunLevel > 10)
                {
                    gunLevel = 10;
                }
                
                GameObject powerUpIcon = Resources.Load(DataConstants.RESOURCES_POWER_UP_COLLECTIBLE_ICON_PATH + gunLevel) as GameObject;

                // The icon's sprite is copied only when the loaded prefab has one; the scale is
                // set either way.
                if (powerUpIcon.gameObject.GetComponent<SpriteRenderer>().sprite)
                {
                    reward.gameObject.GetComponent<PowerUpsCollectable>().view.sprite = powerUpIcon.gameObject.GetComponent<SpriteRenderer>().sprite;
                }
                reward.gameObject.GetComponent<PowerUpsCollectable>().view.transform.localScale = new Vector3(0.35f, 0.35f, 0.35f);

            }
            else
            {
				print("The variable is null");
            }
        }
        else if (spawnHealthCollectible)
        {
            if (_HealthCollectibleReward != null)
            {
                BaseCollectible reward = UbhSingletonMonoBehavior<UbhObjectPool>.Instance.GetGameObject(_HealthCollectibleReward, transform.position, Quaternion.identity, false).GetComponent<BaseCollectible>();
                reward.MoveAndStop(false);
            }
            else
            {
                print("Could not spawn health collectible");
            }
        }
        else if (spawnShieldCollectible)
        {
            if (_ShieldCollectibleReward != null)
            {
                BaseCollectible reward = UbhSingletonMonoBehavior<UbhObjectPool>.Instance.GetGameObject(_ShieldCollectibleReward, transform.position, Quaternion.identity, false).GetComponent<BaseCollectible>();
                reward.MoveAndStop(false);
            }
            else
            {
                print("Could not spawn shield collectible");
            }
        }
        else if (spawnRapidFireCollectible)
        {
            if (_RapidFireCollectibleReward != null && PlayerInventory.instance.RapidFireLevel > 0 )
            {
                BaseCollectible reward = UbhSingletonMonoBehavior<UbhObjectPool>.Instance.GetGameObject(_RapidFireCollectibleReward, transform.position, Quaternion.identity, false).GetComponent<BaseCollectible>();
                reward.MoveAndStop(false);
            }
            else
            {
                print("Could not spawn Rapid Fire collectible");
            }
        }

        else if (_DeathReward != null)
        {
            SpawnCoins();
        }
    }

    public float GetCurrentHealthScale()
    {
        // Clamped because health can go negative after a big hit: -2 of 10 gives 0, not -0.2.
        return Mathf.Clamp01(_CurrentHealth / _MaxHealth);
    }

    /// <summary>
    /// Called from GetHurt after health is lowered and before the kill check.
    /// </summary>
    public abstract void OnGetHurt();

    /// <summary>
    /// Called from Die after effects and rewards spawn and before score and removal.
    /// </summary>
    public abstract void OnDeath();

    /// <summary>
    /// Called from Initialize on every enable.
    /// </summary>
    public abstract void OnStart();

    /// <summary>
    /// The flags persist until DeactivateAllCollectible runs as the object is released to the pool.
    /// </summary>
    public void ActivatePowerUp( int powerUpIncrement)
    {
        spawnPowerUp = true;
        _powerUpIncrement = powerUpIncrement;
    }
    public void ActivateHealthCollectible()
    {
        spawnHealthCollectible = true;
    }
    public void ActivateRapidFireCollectible()
    {
        spawnRapidFireCollectible = true;
    }
    public void ActivateShieldCollectible()
    {
        spawnShieldCollectible = true;
    }

    /// <summary>
    /// Clears every reward flag and destroys the indicator icon, so a pooled enemy's next life
    /// starts without a reward.
    /// </summary>
    public void DeactivateAllCollectible()
    {
        spawnShieldCollectible = false;
        spawnRapidFireCollectible = false;
        spawnHealthCollectible = false;
        spawnPowerUp = false;
        Destroy(collectibleIndicator);
    }

    public void AssignShotEvent()
    {
        if (GetComponent<UbhShotCtrl>())
        {
            GetComponent<UbhShotCtrl>().onShoot.AddListener(PlayShotSound);
        }
        // GetComponentInChildren also matches this object. The loop hooks every active UbhShotCtrl on
        // or below this enemy, unhooking it first, so each plays one sound a shot however often enabled.
        if (GetComponentInChildren<UbhShotCtrl>())
        {
            UbhShotCtrl[] shot = GetComponentsInChildren<UbhShotCtrl>();
            for (int i = 0; i < shot.Length; i++)
            {
                shot[i].onShoot.RemoveListener(PlayShotSound);
                shot[i].onShoot.AddListener(PlayShotSound);
            }           
        }
    }

    public void PlayShotSound()
    {
        AudioManager.instance.PlaySingle(shotSound, shotSoundVolume);
    }


    /// <summary>
    /// A difficulty value outside the three cases leaves _MaxHealth unchanged.
    /// </summary>
    void AssignMaxHealthWithDifficulty()
    {
        switch (UIManager.instance.gameplayDifficulty)
        {
            case UIManager.GameplayDifficulty.Easy:
                _MaxHealth = _MaxHealth * easyDifficultyHealthMultiplier;
                break;
            case UIManager.GameplayDifficulty.Medium:
                _MaxHealth = _MaxHealth * mediumDifficultyHealthMultiplier;
                break;
            case UIManager.GameplayDifficulty.Hard:
                _MaxHealth = _MaxHealth * hardDifficultyHealthMultiplier;
                break;
        }
    }
    /// <summary>
    /// Only the first entry of _ShotList is scaled, so the list needs at least one entry; on Hard a
    /// 2-second after-delay becomes 0.5.
    /// </summary>
    void AssignShotDelayWithDifficulty()
    {
        _enemyShotCtrl = gameObject.GetComponent<UbhShotCtrl>();
        if (_enemyShotCtrl != null)
        {
            switch (UIManager.instance.gameplayDifficulty)
            {
                case UIManager.GameplayDifficulty.Easy:
                    _enemyShotCtrl._ShotList[0]._AfterDelay = _enemyShotCtrl._ShotList[0]._AfterDelay * easyDifficultyBulletDelayMultiplier;
                    break;
                case UIManager.GameplayDifficulty.Medium:
                    _enemyShotCtrl._ShotList[0]._AfterDelay = _enemyShotCtrl._ShotList[0]._AfterDelay * mediumDifficultyBulletDelayMultiplier;
                    break;
                case UIManager.GameplayDifficulty.Hard:
                    _enemyShotCtrl._ShotList[0]._AfterDelay = _enemyShotCtrl._ShotList[0]._AfterDelay * hardDifficultyBulletDelayMultiplier;
                    break;
            }
        }
    }
    /// <summary>
    /// Scales the bullet speed of the first matching component on _shotSpeed, checked as nway, then
    /// homing, then random shot, so _shotSpeed must be set.
    /// </summary>
    void AssignShotSpeedWithDifficulty()
    {
        if (_shotSpeed.GetComponent<UbhNwayShot>() != null)
        {
            UbhNwayShot nWayShot = _shotSpeed.GetComponent<UbhNwayShot>();
            switch (UIManager.instance.gameplayDifficulty)
            {
                case UIManager.GameplayDifficulty.Easy:
                    nWayShot._BulletSpeed = nWayShot._BulletSpeed * easyDifficultyBulletSpeedMultiplier;
                    break;
                case UIManager.GameplayDifficulty.Medium:
                    nWayShot._BulletSpeed = nWayShot._BulletSpeed * mediumDifficultyBulletSpeedMultiplier;
                    break;
                case UIManager.GameplayDifficulty.Hard:
                    nWayShot._BulletSpeed = nWayShot._BulletSpeed * hardDifficultyBulletSpeedMultiplier;
                    break;
            }
        }
        else if (_shotSpeed.GetComponent<UbhHomingShot>() != null)
        {
            UbhHomingShot homingShot = _shotSpeed.GetComponent<UbhHomingShot>();
            switch (UIManager.instance.gameplayDifficulty)
            {
                case UIManager.GameplayDifficulty.Easy:
                    homingShot._BulletSpeed = homingShot._BulletSpeed * easyDifficultyBulletSpeedMultiplier;
                    break;
                case UIManager.GameplayDifficulty.Medium:
                    homingShot._BulletSpeed = homingShot._BulletSpeed * mediumDifficultyBulletSpeedMultiplier;
                    break;
                case UIManager.GameplayDifficulty.Hard:
                    homingShot._BulletSpeed = homingShot._BulletSpeed * hardDifficultyBulletSpeedMultiplier;
                    break;
            }
        }
        else if (_shotSpeed.GetComponent<UbhRandomShot>() != null)
        {
            UbhRandomShot randomShot = _shotSpeed.GetComponent<UbhRandomShot>();
            switch (UIManager.instance.gameplayDifficulty)
            {
                case UIManager.GameplayDifficulty.Easy:
                    randomShot._BulletSpeed = randomShot._BulletSpeed * easyDifficultyBulletSpeedMultiplier;
                    break;
                case UIManager.GameplayDifficulty.Medium:
                    randomShot._BulletSpeed = randomShot._BulletSpeed * mediumDifficultyBulletSpeedMultiplier;
                    break;
                case UIManager.GameplayDifficulty.Hard:
                    randomShot._BulletSpeed = randomShot._BulletSpeed * hardDifficultyBulletSpeedMultiplier;
                    break;
            }
        }
    }

    /// <summary>
    /// These return the configured multipliers without applying them.
    /// </summary>
    public float GetMediumHealthMultiplier()
    {
        return mediumDifficultyHealthMultiplier;
    }
    public float GetHardHealthMultiplier()
    {
        return hardDifficultyHealthMultiplier;
    }

    public virtual void SpawnCoins()
    {
        // Random.Range on floats can return either bound, and the roll is rounded: bounds 2 and 5
        // giving 3.6 yield 4 coins. The count is stored in the public field.
        numberOfRewardsToSpawn = Mathf.RoundToInt(UnityEngine.Random.Range(_RewardsMinMax.x, _RewardsMinMax.y));

        for (int i = 0; i < numberOfRewardsToSpawn; i++)
        {
            BaseCollectible reward = UbhSingletonMonoBehavior<UbhObjectPool>.Instance.GetGameObject(_DeathReward, transform.position, Quaternion.identity, false).GetComponent<BaseCollectible>();
            reward.MoveAndStop(false);
            // COINS_SPAWNED is raised once per coin.
            EventHub.TriggerEvent(DataConstants.COINS_SPAWNED_EVENT_KEY);
        }
    }

}
