/*
 * Applies inspector debug settings when a level starts: game speed, player health, enemy spawning,
 * and skips to the boss, level completion or a chosen wave. Start runs the steps in a fixed order.
 * The health and wave-spawner references are looked up by tag, so SetHealth must follow
 * GetPlayerHealthScriptReference and the wave steps must follow GetWavesScriptReference.
 */
using UnityEngine;

public class GameTesting : MonoBehaviour
{
    [SerializeField]
    private int currentWave = 1;

    [SerializeField]
    private float gameSpeed = 1f;

    [SerializeField]
    private float playerHealth = 13f;
    

    [SerializeField]
    private bool infinitehealth;
    [SerializeField]
    private bool stopEnemySpawning;
    [SerializeField]
    private bool skipToBoss;
    [SerializeField]
    private bool skipToLevelCompleted;
    [SerializeField]
    private bool skipToWave;

    GameObject[] enemiesToDestroy;
    int count;

    PlayerHealth playerHealthScript;
    Waves wavesScript;

    private void OnEnable()
    {
    }

    // Use this for initialization
    void Start()
    {
        SetGameSpeed();
        GetPlayerHealthScriptReference();
        SetHealth();
        GetWavesScriptReference();
        StopSpawning();
        SkipToBoss();
        SkipLevelCompleted();
        SkipToWave();
    }

    void SetGameSpeed()
    {
        Time.timeScale = gameSpeed;
    }

    void SetHealth()
    {
        playerHealthScript._CurrentHealth = playerHealth;

        if (infinitehealth) {
            playerHealthScript._CurrentHealth = 10000;
		}
    }

    void StopSpawning()
    {
        // This runs on every Start, so when the flag is off spawning is switched on explicitly
        // rather than left as it was.
        if(stopEnemySpawning)
        {
            wavesScript.enabled = false;
            wavesScript.debug_SpawnNext = false;
        }
        else
        {
            wavesScript.enabled = true;
            wavesScript.debug_SpawnNext = true;
        }
    }

    void SkipToBoss()
    {
        if (skipToBoss)
        {
            // The spawner is disabled while its fields are rewritten and enabled again before
            // SpawnNextWave; the index becomes two below the wave count, so 10 waves give index 8.
            wavesScript.enabled = false;
            wavesScript.debug_SpawnNext = false;
            wavesScript.totalEnemies = 1;
            wavesScript._currentWaveIndex = (wavesScript.numberOfWaves-2);
            wavesScript.enabled = true;
            wavesScript.SpawnNextWave();

            // Every active object with the enemy tag at this point is deactivated, not destroyed.
            enemiesToDestroy = GameObject.FindGameObjectsWithTag(DataConstants.ENEMY_TAG);
            count = 0;
            while (count < enemiesToDestroy.Length)
            {
                enemiesToDestroy[count].SetActive(false);
                count++;
            }
        }
    }

    void SkipLevelCompleted()
    {
        if (skipToLevelCompleted)
        {
            // Raises the same two events the level manager fires on completion, without going
            // through its scoring.
            EventHub.TriggerEvent(DataConstants.BOSS_DEATH_GAMEOVER_EVENT_KEY);
            EventHub.TriggerEvent(DataConstants.STOP_DAMAGE_BOSS_DEATH_EVENT_KEY);
        }
    }

    void SkipToWave()
    {
        if(skipToWave)
        {
            // Runs after SkipToBoss, so when both flags are set this wave index overwrites the
            // boss index.
            wavesScript._currentWaveIndex = currentWave;
        }
    }

    void GetWavesScriptReference()
    {
        wavesScript = GameObject.FindGameObjectWithTag(DataConstants.STR_WAVE_TAG).GetComponent<Waves>();
    }

    void GetPlayerHealthScriptReference()
    {
        playerHealthScript = GameObject.FindGameObjectWithTag(DataConstants.STR_PLAYER_BODY_TAG).GetComponent<PlayerHealth>();
    }
}
