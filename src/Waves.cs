/*
 * Spawns a level's enemies wave by wave from inspector-edited WaveParameters and tracks when the
 * level is finished. SpawnNextWave advances a shared wave index and starts a SpawnWave coroutine.
 * That coroutine instantiates each enemy at a fixed spot, at an angle, or along cloned Bezier path
 * objects, hands out rewards, and decides how the next wave is triggered. Spawned Enemy-tagged
 * objects are registered by instance id. Removal events from EventHub shrink that set and a
 * running enemy total, which can start the next wave or raise level completion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Sirenix.OdinInspector;

[System.Serializable]
public class Waves : MonoBehaviour
{

    public bool debug_SpawnNext = false;
    /// <summary>
    /// Awake sets this to -1 so the first SpawnNextWave call moves it to 0; further calls keep
    /// counting past the last wave.
    /// </summary>
    public int _currentWaveIndex;
    public int numberOfWaves;
    /// <summary>
    /// Start adds the count of every Enemy-tagged wave, and RemoveEnemyFromList takes one off per
    /// removal event; reaching 0 is the level-complete condition.
    /// </summary>
    public int totalEnemies;
    [SerializeField]
    private WaveParameters[] _waveParams;
    [SerializeField]
    public List<WaveParameters> waves;
    private IEnumerator _spawnWaveCoroutine;
    private int _enemiesToMonitor;
    /// <summary>
    /// One flag shared by all running waves: each SpawnWave resets it, and it is set again only for
    /// an AllDestroyed wave, so the most recently started wave decides.
    /// </summary>
    public bool isWaveAllDestroyed = false;

    // dictionary to store the unique enemy id and the state of each enemy
    // key is the unique identifier (instance id) of the enemy
    // value is the state of the enemy
    // state contains whether the enemy is alive or destroyed
    Dictionary<int, bool> enemiesDictionary = new Dictionary<int, bool>();

    private void Awake()
    {
        _currentWaveIndex = -1;
    }




    private IEnumerator Wait()
    {
        yield return new WaitForSecondsRealtime(1);

    }

    private void Start()
    {

        // This runs once, so waves assigned to WaveParams later are not counted. Example:
        // Enemy-tagged waves of 3 and 4 give totalEnemies 7.
        numberOfWaves = WaveParams.Length;
        for (int i = 0; i < numberOfWaves; ++i)
        {
            if (WaveParams[i].prefab.tag == "Enemy")
            {

                

                    totalEnemies = WaveParams[i].count + totalEnemies;

                

            }


        }
    }

    private void OnEnable()
    {

        // The first-wave event only raises the flag; the wave itself starts in the next Update.
        EventHub.AttachListener(DataConstants.FIRST_WAVE_SPAWN, Firstwave);

        EventHub.AttachListener(DataConstants.REMOVE_ENEMY_FROM_LIST_EVENT_KEY, RemoveEnemyFromList);
    }

    private void OnDisable()
    {

        // Detaching mirrors OnEnable so a disabled Waves stops reacting to these events.
        EventHub.DetachListener(DataConstants.FIRST_WAVE_SPAWN, Firstwave);

        EventHub.DetachListener(DataConstants.REMOVE_ENEMY_FROM_LIST_EVENT_KEY, RemoveEnemyFromList);
    }

    public void Firstwave()
    {

        debug_SpawnNext = true;

    }

    private void Update()
    {
        // The flag is cleared after one call, so each time it is set exactly one wave starts.
        if (debug_SpawnNext)
        {
            SpawnNextWave();
            debug_SpawnNext = false;

        }

    }

    public void SpawnNextWave()
    {
        // The index grows before the bounds check, so a call after the last wave leaves it at or
        // past WaveParams.Length.
        _currentWaveIndex++;
        if (_currentWaveIndex < WaveParams.Length)
        {
            _spawnWaveCoroutine = SpawnWave(WaveParams[_currentWaveIndex]);


            // Needs GameStatistics.instance to exist when a wave starts.
            GameStatistics.instance.currentWaveSpawned = _currentWaveIndex;
            StartCoroutine(_spawnWaveCoroutine);
        }
        else
        {
            // Reached on every call once all waves have started, recording LevelsPlayed with the
            // current level number.
            EventParser.instance.SetStat(GameStatistics.Stat.LevelsPlayed, LevelManager.instance.levelNumber);
        }
    }

    public IEnumerator SpawnWave(WaveParameters waveParams)
    {
        // WaitForSeconds uses scaled time, so a time scale of 0 stalls the start delay.
        if (waveParams.startWait > 0f)
        {
            yield return new WaitForSeconds(waveParams.startWait);
        }

        bool spawnNextAtEnd = false;
        isWaveAllDestroyed = false;

        // Chooses how the next wave is triggered: after a timer, when the tracked enemies are
        // gone, after this wave's last spawn, or right away.
        switch (waveParams.spawnNextWhen)
        {
            case SpawnNextWhen.AfterTime:
                // A separate coroutine lets the timer run while this wave is still spawning, so
                // the next wave can overlap this one.
                StartCoroutine(SpawnNextWaveAfter(waveParams.nextAfterTime));
                break;

            case SpawnNextWhen.AllDestroyed:
                isWaveAllDestroyed = true;
                break;

            case SpawnNextWhen.AllSpawned:
                spawnNextAtEnd = true;
                break;

            case SpawnNextWhen.Started:
                // The next wave's SpawnWave runs inside this call up to its first yield, so a
                // chain of Started waves begins together.
                SpawnNextWave();
                break;
        }

        int spawnedEnemyCount = 0;
        // The integer Random.Range excludes its maximum, so the power-up index falls in 0 to
        // count-2. For example, a count of 5 gives 0 to 3, and a count of 1 gives 0.
        int enemyToActivatPowerUp = Random.Range(0, waveParams.count - 1);
        GameObject lastSpawnedEnemy = null;

        // A count of 0 skips the loop entirely.
        while (spawnedEnemyCount != waveParams.count)
        {
            // If movement is immovable
            if (waveParams.movementMode == MovementMode.Immovable)
            {
                // Immovable waves need one position per enemy. When they run short, an error is
                // logged, the counter still advances, and that slot gets no enemy.
                if (spawnedEnemyCount < waveParams.positions.Length)
                {
                    // Each spawn is deferred to the end of a frame, so two enemies of one wave
                    // never appear in the same frame.
                    yield return new WaitForEndOfFrame();
                    lastSpawnedEnemy = CreateEnemyAtPosition(waveParams.prefab, waveParams.positions[spawnedEnemyCount]);
                }
                else

                {
                    Debug.LogError("WaveSpawner: Positions for new spawns don't exist");
                }
            }
            // If enemy is movable
            else if (waveParams.movementMode == MovementMode.LinearAtAngle)
            {
                if (spawnedEnemyCount < waveParams.positions.Length)
                {
                    yield return new WaitForEndOfFrame();
                    // Same rule as Immovable, plus a fixed z rotation for the angled move.
                    lastSpawnedEnemy = CreateEnemyAtPositionWithRotation(waveParams.prefab, waveParams.positions[spawnedEnemyCount], waveParams.rotation);
                }
                else
                {
                    Debug.LogError("WaveSpawner: Positions for new spawns don't exist");
                }

            }
            // If Bezier Path is given 
            else if (waveParams.movementMode == MovementMode.BezierPath)
            {

                // The first Bezier enemy waits one extra end of frame.
                if (spawnedEnemyCount == 0)
                {

                    yield return new WaitForEndOfFrame();

                }

                // Clones this enemy's path objects and places them at an offset that grows with
                // the spawn index.
                InitializeBezierPathPositions(waveParams, spawnedEnemyCount);

                // check if the bezierpath is given or not
                if (waveParams.bezierPath != null)
                {
                    yield return new WaitForEndOfFrame();
                    lastSpawnedEnemy = CreateEnemyFollowingPath(waveParams.prefab, waveParams.bezierPath, waveParams.duration, waveParams.waitInterval);


                }
                else
                {
                    Debug.LogError("WaveSpawner: Bezier Path for movement doesn't exist");
                }

            }

            // lastSpawnedEnemy keeps its previous value when a spawn is skipped, so the reward
            // goes to whichever enemy it last pointed to.
            if (waveParams.hasPowerUpReward &&  spawnedEnemyCount == enemyToActivatPowerUp && lastSpawnedEnemy != null)
            {
                lastSpawnedEnemy.GetComponent<BaseEnemy>().ActivatePowerUp(waveParams.powerUpIncrement);
                lastSpawnedEnemy.GetComponent<BaseEnemy>().ActivateCollectibleIndicator();

            }

            // The final enemy of the wave carries the collectibles. Each flag is checked on its
            // own, so one enemy can hold several.
            if (spawnedEnemyCount == waveParams.count - 1 && lastSpawnedEnemy != null)  //to check if the spawn count has reached the Count
            {

                if (waveParams.hasShieldCollectibleReward)
                {
                    lastSpawnedEnemy.GetComponent<BaseEnemy>().ActivateShieldCollectible();
                    lastSpawnedEnemy.GetComponent<BaseEnemy>().ActivateCollectibleIndicator();
                }
                if (waveParams.hasHealthCollectibleReward)
                {
                    lastSpawnedEnemy.GetComponent<BaseEnemy>().ActivateHealthCollectible();
                    lastSpawnedEnemy.GetComponent<BaseEnemy>().ActivateCollectibleIndicator();
                }
                if (waveParams.hasRapidFireCollectibleReward)
                {
                    lastSpawnedEnemy.GetComponent<BaseEnemy>().ActivateRapidFireCollectible();
                    lastSpawnedEnemy.GetComponent<BaseEnemy>().ActivateCollectibleIndicator();
                }


            }

            spawnedEnemyCount++;
            // The event fires once per iteration, including iterations that only logged an error.
            EventHub.TriggerEvent(DataConstants.ENEMY_SPAWNED_EVENT_KEY);

            // The interval is in scaled time.
            yield return new WaitForSeconds(waveParams.inbetweenWait);
        }

        // AllSpawned waits for the loop to finish, including the last interval, before starting
        // the next wave.
        if (spawnNextAtEnd)
        {
            SpawnNextWave();
        }
    }

    /// <summary>
    /// Delays the next wave by scaled seconds.
    /// </summary>
    private IEnumerator SpawnNextWaveAfter(float delay)
    {
        yield return new WaitForSeconds(delay);
        SpawnNextWave();
    }

    /// <summary>
    /// Registers Enemy-tagged instances by instance id; Dictionary.Add throws if that id is already
    /// present.
    /// </summary>
    private GameObject CreateEnemyAtPosition(GameObject prefab, Vector2 pos)
    {
        GameObject enemy = Instantiate(prefab);
        if (enemy.tag == "Enemy")
        {

            // enemy id for enemy with unique instance id
            enemiesDictionary.Add(enemy.GetInstanceID(), true);
        }

        // The inspector position is converted through Helper.GetPosRelativeCamera before it is
        // applied.
        enemy.transform.position = GetPositionFromScale(pos);
        return enemy;
    }

    // To create enemies at position with a rotation
    private GameObject CreateEnemyAtPositionWithRotation(GameObject prefab, Vector2 pos, int rotation)
    {
        GameObject enemy = Instantiate(prefab);
        if (enemy.tag == "Enemy")
        {

            // enemy id for enemy with unique instance id
            enemiesDictionary.Add(enemy.GetInstanceID(), true);
        }
        enemy.transform.position = GetPositionFromScale(pos);
        // The angle is degrees about z; the inspector range allows -360 to 360.
        enemy.transform.localEulerAngles = new Vector3(0f, 0f, rotation);
        return enemy;
    }

    private Vector3 GetPositionFromScale(Vector2 pos)
    {
        // The z value is forced to 0 whatever the helper returns.
        Vector3 f_pos = Helper.GetPosRelativeCamera(pos.x, pos.y, true);
        f_pos.z = 0f;

        return f_pos;

    }

    private GameObject CreateEnemyFollowingPath(GameObject prefab, GameObject[] paths, float[] duration, float[] waitInterval)
    {

        // Taken from UbhObjectPool at the origin with the prefab's own rotation, instead of a
        // fresh Instantiate.
        GameObject enemy = UbhObjectPool.Instance.GetGameObject(prefab, new Vector3(0f, 0f), prefab.transform.rotation, false);

        if (enemy.tag == "Enemy")
        {

            // enemy id for enemy with unique instance id
            enemiesDictionary.Add(enemy.GetInstanceID(), true);
        }

        // The prefab must carry SplineWalkerEnemy, or GetComponent returns null and the next line
        // throws.
        SplineWalkerEnemy splineWalker = enemy.GetComponent<SplineWalkerEnemy>();
        // The arrays are passed as references, so the walker gets the path instances just stored
        // in bezierPath.
        splineWalker.Intialize(duration, paths, waitInterval);
        return enemy;
    }

    private void InitializeBezierPathPositions(WaveParameters waveParams, int spawnEnemyCount )
    {
        // A null positions array skips all path setup.
        if (waveParams.positions == null)
        {

            Debug.LogError("WaveSpawner: Position for Bezier Path doesnt exist");
        }

        else
        {
            for (int i = 0; i < waveParams.bezierPath.Length; i++)
            {
                // Example: spawnOffset (0.5, 0) for the third enemy (index 2) gives (1, 0), which
                // is added to positions[0].
                Vector2 updateBezierPosition = waveParams.spawnOffset * spawnEnemyCount;

                GameObject bezierPathObj = Instantiate<GameObject>(waveParams.bezierPath[i]);
                // The array entry is replaced by the clone, so later enemies clone the previous
                // enemy's instance and the WaveParameters afterwards holds scene objects.
                waveParams.bezierPath[i] = bezierPathObj;
                waveParams.bezierPath[i].transform.position = GetPositionFromScale(updateBezierPosition + waveParams.positions[0]);
                // Parenting to Camera.main makes the path follow the camera; Camera.main needs a
                // camera tagged MainCamera.
                waveParams.bezierPath[i].transform.parent = Camera.main.transform;



            }


        }
    }

    /// <summary>
    /// Counts down the enemies being watched; at zero it stops listening for destroyed-enemy events
    /// and starts the next wave, and below zero it only logs.
    /// </summary>
    private void OnEnemyDeath()
    {
        _enemiesToMonitor--;

        if (_enemiesToMonitor == 0)
        {
            EventHub.DetachListener(DataConstants.STR_EVENT_ENEMY_DESTROYED, OnEnemyDeath);
            SpawnNextWave();
        }
        else if (_enemiesToMonitor < 0)
        {
            Debug.LogError("Enemies to monitor is less than 0");
        }

    }
 /// <summary>
 /// Runs on the remove-enemy event and removes BaseEnemy.lastDestroyedEnemy from the tracked set.
 /// </summary>
 public    void RemoveEnemyFromList()
    {
        if (enemiesDictionary.Count > 0)
        {
            // totalEnemies drops even when that id is not in the dictionary; Remove then just
            // returns false.
            totalEnemies--;

            enemiesDictionary.Remove(BaseEnemy.lastDestroyedEnemy);

           
            // The dictionary holds enemies from every overlapping wave, so it empties only when
            // all registered enemies are gone.
            if (enemiesDictionary.Count == 0 )
            {
                if (isWaveAllDestroyed)
                    SpawnNextWave();
            }

        }


        // Completion also needs a PlayerHealth in the scene; FindObjectOfType searches the scene
        // on each call.
        if(totalEnemies==0 && FindObjectOfType<PlayerHealth>()!=null)
        {
            EventHub.TriggerEvent(DataConstants.LEVEL_COMPLETED_EVENT_KEY);
        }
    }

    /// <summary>
    /// All wave reads in this class go through this property.
    /// </summary>
    public WaveParameters[] WaveParams
    {
        get { return _waveParams; }
        set { _waveParams = value; }
    }
}

/// <summary>
/// Settings for one wave, edited in the inspector through Odin attributes. ShowIf and
/// OnValueChanged name helper methods by string, so renaming those methods breaks the inspector.
/// </summary>
[System.Serializable]
public class WaveParameters
{
    [AssetList(Tags = "Enemy", Path = "/Prefabs/Enemy/GUF Enemies", AutoPopulate = true)]
    [InlineEditor(InlineEditorModes.SmallPreview)]
    public GameObject prefab;

    /// <summary>
    /// Changing the quantity resizes positions through SetPositionsArraySizeForImmovable.
    /// </summary>
    [LabelText("Quantity")]
    [OnValueChanged("SetPositionsArraySizeForImmovable")]
    public int count = 0;
    [LabelText("Start Delay")]
    public float startWait = 0f;
    [EnumToggleButtons]  //Button style for enum in inspector
    public SpawnNextWhen spawnNextWhen; // when to spawn the next wave
    [ShowIf("isSpawnNextWhenAfterTime")]
    [Indent]
    public float nextAfterTime = 0f;

    [LabelText("Interval")]
    public float inbetweenWait = 0.2f;

    // if the bezier path is required for movement
    [EnumToggleButtons]  //Button style for enum in inspector
    [OnValueChanged("SetPositionsArraySizeForMovable")]
    public MovementMode movementMode = MovementMode.BezierPath;
    /// <summary>
    /// Changing the path array resizes duration and waitInterval to match.
    /// </summary>
    [ShowIf("isMovementModeBezeierPath")]
    [OnValueChanged("SetDurationListSizeForBezierPath")]

    public GameObject[] bezierPath;
    [HorizontalGroup("Group 1")]
    [LabelText("Duration")]
    [ShowIf("isMovementModeBezeierPath")]
    [ListDrawerSettings(HideAddButton = true)]
    public float[] duration;
    /// <summary>
    /// Shown only for more than one path; it holds one wait between each pair of consecutive paths.
    /// </summary>
    [HorizontalGroup("Group 1")]
    [LabelText("WaitInterval")]
    [ShowIf("isBezierPathIsMoreThenOne")]
    [ListDrawerSettings(HideAddButton = true)]
    public float[] waitInterval;
    [LabelText("Rotation Angle")]
    [ShowIf("isMovementModeLinearAtAngle")]
    [Indent]
    [Range(-360, 360)]
    public int rotation;

    /// <summary>
    /// Immovable and LinearAtAngle use one entry per enemy. BezierPath uses positions[0] as the
    /// base point.
    /// </summary>
    public Vector2[] positions;
    /// <summary>
    /// Multiplied by the spawn index to spread Bezier paths apart.
    /// </summary>
    public Vector2 spawnOffset;
    public RewardDrop rewards;

    public bool hasPowerUpReward = false;
    [LabelText("Gun Upgrade of")]
    [ShowIf("HasPowerUpReward")]
    [Indent]
    public int powerUpIncrement = 0;

    public bool hasShieldCollectibleReward = false;
    public bool hasHealthCollectibleReward = false;
    public bool hasRapidFireCollectibleReward = false;

    // Copy Constructor 
    public WaveParameters(WaveParameters waveParams)
    {
        // The source arrays must be non-null, and the source duration must be at least as long as
        // its bezierPath. The arrays are new, but their GameObject elements are the same objects.
        prefab = waveParams.prefab;
        count = waveParams.count;
        startWait = waveParams.startWait;
        inbetweenWait = waveParams.inbetweenWait;
        spawnNextWhen = waveParams.spawnNextWhen;
        nextAfterTime = waveParams.nextAfterTime;
        movementMode = waveParams.movementMode;
        // This ensures we are copying the data and not just the pointers 
        bezierPath = new GameObject[waveParams.bezierPath.Length];
        for (int i = 0; i < bezierPath.Length; i++)
        {
            bezierPath[i] = waveParams.bezierPath[i];
        }

        // This ensures we are copying the data and not just the pointers 
        waitInterval = new float[waveParams.waitInterval.Length];
        for (int i = 0; i < waitInterval.Length; i++)
        {
            waitInterval[i] = waveParams.waitInterval[i];
        }

        // This ensures we are copying the data and not just the pointers 
        duration = new float[bezierPath.Length];
        // duration is sized by bezierPath, not by the source duration.
        for (int i = 0; i < duration.Length; i++)
        {
            duration[i] = waveParams.duration[i];
        }
        // Initialize these variables 
        spawnOffset = waveParams.spawnOffset;

        // This ensures we are copying the data and not just the pointers 
        positions = new Vector2[waveParams.positions.Length];

        for (int i = 0; i < positions.Length; i++)
        {
            positions[i] = waveParams.positions[i];
        }


        rotation = waveParams.rotation;
        hasPowerUpReward = waveParams.hasPowerUpReward;
        powerUpIncrement = waveParams.powerUpIncrement;
        hasHealthCollectibleReward = waveParams.hasHealthCollectibleReward;
        hasShieldCollectibleReward = waveParams.hasShieldCollectibleReward;
        hasRapidFireCollectibleReward = waveParams.hasRapidFireCollectibleReward;

        for (int i = 0; i < waveParams.positions.Length; i++)
        {
            positions[i] = new Vector2(waveParams.positions[i].x, waveParams.positions[i].y);
        }

    }

    /// <summary>
    /// Arrays start empty rather than null, so the Length checks in the editor helpers work. The
    /// body runs after the field initializers, so inbetweenWait ends up 0 here, not 0.2.
    /// </summary>
    public WaveParameters()
    {
        prefab = null;
        count = 0;
        startWait = 0f;
        inbetweenWait = 0f;
        spawnNextWhen = SpawnNextWhen.Started;
        nextAfterTime = 0f;
        movementMode = MovementMode.BezierPath;
        bezierPath = new GameObject[0];
        positions = new Vector2[0];
        hasPowerUpReward = false;
        powerUpIncrement = 0;
        hasHealthCollectibleReward = false;
        hasShieldCollectibleReward = false;
        hasRapidFireCollectibleReward = false;
        rotation = 0;
        spawnOffset = Vector2.zero;
        waitInterval = new float[0];
        duration = new float[0];
    }

    // Prefab Values
    private bool HasPowerUpReward() { return this.hasPowerUpReward; }

    // MovementModeBezeierPath 
    private bool isBezierPathIsMoreThenOne()
    {
        // Odin calls this and the predicates below by name.
        if (bezierPath.Length > 1)
        {
            return true;
        }
        return false;
    }
    private bool isMovementModeBezeierPath()
    {
        if (movementMode == MovementMode.BezierPath)
            return true;
        else
            return false;
    }
    private bool isMovementModeLinearAtAngle()
    {
        if (movementMode == MovementMode.LinearAtAngle)
            return true;
        else
            return false;
    }


    // isSpawnNextWhenAfterTime
    private bool isSpawnNextWhenAfterTime()
    {
        if (spawnNextWhen == SpawnNextWhen.AfterTime)
            return true;
        else
            return false;
    }

    public bool isSpawnNextModeAllDestroyed()
    {

        if (this.spawnNextWhen == SpawnNextWhen.AllDestroyed)
            return true;

        return false;
        
    }




    // movementMode
    private void SetPositionsArraySizeForImmovable()
    {
        // The old array is kept so its values can be copied into the resized one.
        Vector2[] oldPositions = this.positions;
        if (movementMode != MovementMode.BezierPath)
        {
            // On a count change, Immovable and LinearAtAngle get one slot per enemy; BezierPath is
            // set to one slot.
            positions = new Vector2[count];
        }
        else
        {
            positions = new Vector2[1];
        }

        AddOldPositions(oldPositions);
    }

    /// <summary>
    /// Runs when movement mode changes and uses the same sizing as a count change.
    /// </summary>
    private void SetPositionsArraySizeForMovable()
    {
        Vector2[] oldPositions = this.positions;
        if (movementMode == MovementMode.BezierPath)
        {
            positions = new Vector2[1];
        }
        else
        {
            positions = new Vector2[count];
        }
        AddOldPositions(oldPositions);
    }

    private void SetDurationListSizeForBezierPath()
    {
        float[] oldWaitInterval = this.waitInterval;
        float[] oldbezierPathDurationInterval = this.duration;
        // Logs the path count on every edit of the path array.
        Debug.Log(this.bezierPath.Length);
        if (bezierPath.Length > 1)
        {
            // Example: 3 paths give 2 waits. With one path or none the old waitInterval is left as
            // it is.
            int intervalValue = (bezierPath.Length - 1);
            this.waitInterval = new float[intervalValue];
            AddOldWaitInterval(oldWaitInterval);
        }

        // One duration per path.
        this.duration = new float[bezierPath.Length];
        AddOldbezierPathDurationInterval(oldbezierPathDurationInterval);
    }



    // method for adding old values of the duration list
    private void AddOldbezierPathDurationInterval(float[] oldbezierPathDurationInterval)
    {
        // Copies the shorter of the two lengths. Shrinking 4 to 2 keeps the first two values, and
        // growing 2 to 4 leaves the new entries at 0.
        int intervalLen = 0;
        if (oldbezierPathDurationInterval.Length < duration.Length)
        {
            intervalLen = oldbezierPathDurationInterval.Length;
        }
        else
        {
            intervalLen = duration.Length;
        }

        for (int i = 0; i < intervalLen; ++i)
        {
            duration[i] = oldbezierPathDurationInterval[i];

        }
    }
    // method for adding old values of the wait Interval
    private void AddOldWaitInterval(float[] oldWaitInterval)
    {
        int intervalLen = 0;
        if (oldWaitInterval.Length < waitInterval.Length)
        {
            intervalLen = oldWaitInterval.Length;
        }
        else
        {
            intervalLen = waitInterval.Length;
        }
        for (int i = 0; i < intervalLen; ++i)
        {
            waitInterval[i] = oldWaitInterval[i];

        }
    }


    /// <summary>
    /// Copies as many old positions as fit. Going from 5 to 3 keeps three, and going from 3 to 5
    /// leaves two at zero.
    /// </summary>
    private void AddOldPositions(Vector2[] oldPositions)
    {
        int arrayLen = 0;
        if (oldPositions.Length < positions.Length)
        {
            arrayLen = oldPositions.Length;
        }
        else
        {
            arrayLen = positions.Length;
        }

        for (int i = 0; i < arrayLen; ++i)
        {
            positions[i] = oldPositions[i];
        }
    }
}

public class BezierpathByTime
{

    public GameObject bezierpath;
    public float time;
}
/// <summary>
/// Starts a wave on the assigned Waves the same way the first-wave event does; waveClass must be
/// assigned.
/// </summary>
public class WavesTester : MonoBehaviour
{
    public WaveParameters param;
    public WaveParameters[] paramArray;
    public Waves waveClass;
    // Use this for initialization
    void Start()
    {
        // Waves.Update sees the flag on its next frame and spawns the next wave.
        waveClass.debug_SpawnNext = true;
    }





}
