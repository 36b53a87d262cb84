/*
 * Drives a boss through an entrance walk and then through fighting behaviors chosen by its health.
 * OnStart puts the boss at the start of the entrance spline with every behavior's guns switched
 * off. Each Update, ProcessState waits for that walk to finish, drops invincibility and enters
 * Fighting. While fighting, a falling health ratio asks BossBehaviorManager for the behavior whose
 * cutoff lies just below the ratio, and that behavior's guns and spline paths take over. A
 * finished path or enough loops only moves on to the current behavior's next path.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;



[RequireComponent(typeof(SplineWalker))]
public class BossEnemy : BaseEnemy
{
    #region Custom Components
    [SerializeField] private BezierSpline _EntrancePath;
    [SerializeField] private BezierSpline _StayPath;
    private SplineWalker _BossMover;
    #endregion

    #region State_Components
    private BossState _CurrentState;
    /// <summary>
    /// Null until the first Fighting frame; SwitchConditionsSatisfied treats null as a reason to
    /// pick a behavior at once.
    /// </summary>
    private BossBehavior _CurrentBehavior;
    #endregion

    #region Behaviors_Components
    [SerializeField] private BossBehavior[] _Behaviors;
    private BossBehaviorManager _BehaviorManager;
    /// <summary>
    /// Index into the current behavior's paths; SetNewPath wraps it, so it is within range after
    /// each call there.
    /// </summary>
    private int _CurrentPathIndex;
    public bool isLevelBoss;
    public int bossNumber;
    public bool show;

    /// <summary>
    /// True through the entrance: OnGetHurt keeps health full while it is set, and ProcessState
    /// clears it once the entrance walk completes.
    /// </summary>
    public bool IsBossInvincible = true;
    #endregion


    public override void OnStart()
    {
        _BossMover = GetComponent<SplineWalker>();
        // The manager indexes the serialized behaviors once here; later edits to _Behaviors are
        // not seen by it.
        _BehaviorManager = new BossBehaviorManager(_Behaviors);
        InitializeEntrance();
        // Copies the enemy's shot clip onto every behavior's gun controller, and only when a clip
        // is assigned.
        AssignSoundToEnemyGun();
    }

    private void AssignSoundToEnemyGun()
    {
        if (shotSound)
        {
            for (int i = 0; i < _Behaviors.Length; i++)
            {
                _Behaviors[i].GunsManager.shotSound = shotSound;
            }
        }
    }

    private void InitializeEntrance()
    {
        // Order matters: text event, state, snap to the entrance spline's first point, hand the
        // walker that spline, then switch every gun off so nothing fires while entering.
        EventHub.TriggerEvent(DataConstants.SHOW_BOSS_TEXT_EVENT_KEY);
        SwitchState(BossState.Entrance);
        transform.position = _EntrancePath.GetPoint(0);
        SetPath(_EntrancePath);
        DisableAllBehaviors();
    }

    private void DisableAllBehaviors()
    {
        foreach (BossBehavior behavior in _Behaviors)
        {
            DisableBehavior(behavior);
        }
    }

    private void SwitchState(BossState newState)
    {
        if (_CurrentState != newState)
        {
            Debug.Log("Boss Enemy: Switching from : " + _CurrentState + " to : " + newState);
            _CurrentState = newState;
        }
    }

    private void Update()
    {
        ProcessState();
    }

    private void ProcessState()
    {
        switch (_CurrentState)
        {
            case BossState.Entrance:
                if (_BossMover.IsMovementComplete)
                {
                    IsBossInvincible = false;
                    EventHub.TriggerEvent(DataConstants.HIDE_BOSS_TEXT_EVENT_KEY);
                    SwitchState(BossState.Fighting);
                }
                break;
            case BossState.Fighting:
                // In Fighting this is checked every frame, so a switch happens on the first frame
                // its condition holds.
                if (SwitchConditionsSatisfied())
                {
                    SwitchBehavior();
                }
                break;
            case BossState.Dying:
                break;
            default:
                break;
        }
    }


    private bool SwitchConditionsSatisfied()
    {
        bool _CurrentBehaviorNull = _CurrentBehavior == null;
        if (_CurrentBehaviorNull) return true;
        // A ratio equal to or under the cutoff counts as below; e.g. cutoff 0.5 with 50 of 100
        // health triggers a switch.
        bool _HealthBelowThreshold = !IsHealthAboveTrigger();
        bool _MovementFinished = IsMovementFinished();

        return _HealthBelowThreshold || _MovementFinished;
    }

    private void SwitchBehavior()
    {
        // The null check must come first because IsHealthAboveTrigger reads
        // _CurrentBehavior.HealthCutoff.
        bool _HealthBelowThreshold = _CurrentBehavior == null || !IsHealthAboveTrigger();
        if (_HealthBelowThreshold) // If you go below the health threshold we have to switch behaviours
        {
            // getting the next behavior based on our current health threshold
            BossBehavior _NextBehavior = _BehaviorManager.GetNextBehavior(_CurrentHealth / _MaxHealth);

            // Null comes back when no cutoff group matches; the current behavior keeps running and
            // the request repeats on later frames while health stays under its cutoff.
            if (_NextBehavior != null)
            {
                if (_CurrentBehavior != null)
                {
                    DisableBehavior(_CurrentBehavior);
                }
                // Assigned before EnableBehavior, which reads _CurrentBehavior to pick the first
                // path.
                _CurrentBehavior = _NextBehavior;
                EnableBehavior(_CurrentBehavior);

            }
        }
        else // If you are above the health threshold but movement is finished we switch paths
        {
            if (IsMovementFinished())
            {
                // The field is incremented here and then wrapped by SetNewPath; e.g. with 3 paths,
                // index 2 becomes 3 and wraps to 0.
                SetNewPath(_CurrentBehavior, _CurrentPathIndex += 1);
            }
        }

    }

    private void DisableBehavior(BossBehavior behavior)
    {
        // The shot routine is stopped before the gun object is deactivated.
        behavior.GunsManager.StopShotRoutine();
        behavior.GunsManager.gameObject.SetActive(false);
    }

    private void EnableBehavior(BossBehavior behavior)
    { 
        // More than one Animator routes through the coroutine, which keeps the guns off until the
        // boss has settled; one or none starts path 0 and the guns at once.
        if (behavior.bossAnimator.Length > 1)
        {
            StartCoroutine(EnableAnimatedBehaviour(behavior));
        }
        else
        {
            SetNewPath(_CurrentBehavior, 0);
            behavior.GunsManager.gameObject.SetActive(true);
            behavior.GunsManager.StartShotRoutine();
        }
        
    }
    private IEnumerator EnableAnimatedBehaviour(BossBehavior behavior)
    {
        // Re-centres _StayPath on the walker's current point, so changing splines does not make
        // the boss jump; the walker then follows that path over 12 s.
        float pointofbezierspline = _BossMover.progress;
        Vector3 point = _BossMover.spline.GetPoint(pointofbezierspline);
        _StayPath.transform.position = point;
        _BossMover.spline = _StayPath;
        _BossMover.SetDuration(12);
        _BossMover.spline = _StayPath;
        for (int i = 0; i < behavior.bossAnimator.Length; i++)
        {
            behavior.bossAnimator[i].enabled = true;
        }
        _CurrentBehavior = behavior;
       
        // Real-time wait, so it is not slowed or stopped by Time.timeScale.
        yield return new WaitForSecondsRealtime(4f);
        Vector3 startPosition = _BossMover.spline.gameObject.transform.localPosition;
        Vector3 targatedPosition = new Vector3(0 ,3.84f, 10);
        // Each step moves the stay path 3% of the remaining distance toward local (0, 3.84, 10);
        // after 105 steps about 0.97^105, roughly 4%, of the starting offset remains, with each
        // step taking at least 0.01 s.
        for (int i = 0; i < 105; i++)
        {
            _StayPath.transform.localPosition = Vector3.Lerp(_StayPath.transform.localPosition, targatedPosition, 0.03f);

            yield return new WaitForSeconds(0.01f);
        }
        // Guns start only after the glide, on the behavior's first path.
        SetNewPath(_CurrentBehavior, 0);
        behavior.GunsManager.gameObject.SetActive(true);
        behavior.GunsManager.StartShotRoutine();
        StopCoroutine(EnableAnimatedBehaviour(behavior));
    }
    private void SetNewPath(BossBehavior behavior, int index)
    {
        // paths must hold at least one entry, since the index is taken modulo its length.
        _CurrentPathIndex = index % behavior.paths.Length;

        _BossMover.SetPath(behavior.paths[_CurrentPathIndex]);
        _BossMover.SetDuration(behavior.movementDuration);
        _BossMover.mode = behavior.mode;
        _BossMover.lookForward = behavior.lookForward;
    }

    private bool IsHealthAboveTrigger()
    {
        // Strict comparison: a ratio equal to the cutoff is not above it.
        return (_CurrentHealth / _MaxHealth > _CurrentBehavior.HealthCutoff);
    }

    private bool IsMovementFinished()
    {
        // A loopThreshold of 0 or less, such as the default -1, turns off the loop count and
        // leaves only path completion.
        return (_BossMover.IsMovementComplete ||
            (_CurrentBehavior.loopThreshold > 0 && !(_BossMover.Loops() < _CurrentBehavior.loopThreshold)));
    }

    private void SetPath(BezierSpline path)
    {
        _BossMover.SetPath(path);
    }

    private void RemovePath(BezierSpline path)
    {

    }

    public override void OnDeath()
    {
        Camera.main.DOShakePosition(0.5f, 1.2f, 10);
        // Only level bosses report the defeat stat and score, and the score is based on
        // _MaxHealth.
        if (isLevelBoss)
        {
            EventParser.instance.SetStat(GameStatistics.Stat.BossesDefeated, bossNumber);
            ScoreManager.instance.IncreaseBossDeathScore(_MaxHealth);
        }
      
    }

    public override void OnGetHurt()
    {
        if (IsBossInvincible)
        {
            // Each hit while invincible puts health back to _MaxHealth, so the ratio read by the
            // behavior logic stays at 1.
            _CurrentHealth = _MaxHealth;
        }
        else if (_View == null)
        {
            Debug.LogError("No View Associated with Boss");
        }
        else
        {
            _View.PlayHurtAnimation();
        }
    }

    public override void SpawnCoins()
    {
        // Random.Range with float ends returns a float, which is rounded here; e.g. _RewardsMinMax
        // (3, 6) gives 3 to 6 coins.
        numberOfRewardsToSpawn = Mathf.RoundToInt(Random.Range(_RewardsMinMax.x, _RewardsMinMax.y));


        for (int i = 0; i < numberOfRewardsToSpawn; i++)
        {
           // Coins come from the object pool at the boss position, and the spawn event fires once
           // per coin.
           BaseCollectible collectible = UbhSingletonMonoBehavior<UbhObjectPool>.Instance.GetGameObject(_DeathReward, transform.position, Quaternion.identity, false).GetComponent<BaseCollectible>();
            collectible.MoveAndStop(true);
            EventHub.TriggerEvent(DataConstants.COINS_SPAWNED_EVENT_KEY);
        }
    }
}

[System.Serializable]
public class BossBehavior
{
    /// <summary>
    /// A behavior is picked when the health ratio is strictly above its cutoff and it is the
    /// highest such cutoff; it is left once the ratio falls to the cutoff or below.
    /// </summary>
    [Tooltip("Health value below which this is triggered")]
    [Range(0, 1)]
    public float HealthCutoff;

    [Tooltip("Guns Equipped")]
    public UbhShotCtrl GunsManager;

    [Tooltip("Movement Duration")]
    public float movementDuration;

    [Tooltip("Movement Type")]
    public SplineWalkerMode mode;

    [Tooltip("Paths to follow")]
    public BezierSpline[] paths;
    public bool lookForward;
    /// <summary>
    /// The number of entries decides how EnableBehavior starts this behavior: more than one runs
    /// the animated settle first.
    /// </summary>
    public Animator[] bossAnimator;
    [Tooltip("If other behaviors lie within the health threshold then switch after this many loops")]
    public int loopThreshold = -1;

}
#region BehaviorManager
public class BossBehaviorManager
{
    /// <summary>
    /// Behaviors are grouped by exact HealthCutoff value, keeping inspector order within each
    /// group.
    /// </summary>
    private Dictionary<float, List<BossBehavior>> _BehaviorsDictionary;
    /// <summary>
    /// Both start at -1, so the first request counts as a key change and returns index 0.
    /// </summary>
    private int _CurrentBehaviorIndex = -1;
    private float _CurrentKey = -1;
    private Dictionary<float, List<BossBehavior>>.KeyCollection _Keys;
    public BossBehaviorManager(BossBehavior[] Behaviors)
    {
        Initialize(Behaviors);
    }

    public void Initialize(BossBehavior[] Behaviors)
    {
        _BehaviorsDictionary = new Dictionary<float, List<BossBehavior>>();
        foreach (BossBehavior behavior in Behaviors)
        {
            // Behaviors with an equal cutoff are appended to the existing group's list instead of
            // replacing it.
            if (_BehaviorsDictionary.ContainsKey(behavior.HealthCutoff))
            {
                List<BossBehavior> _behaviorList;
                _BehaviorsDictionary.TryGetValue(behavior.HealthCutoff, out _behaviorList);
                if (_behaviorList == null) Debug.LogError("BossEnemy: No behavior List stored for key: " + behavior.HealthCutoff);

                _behaviorList.Add(behavior);
            }
            else
            {
                List<BossBehavior> _BehaviorList = new List<BossBehavior>();
                _BehaviorList.Add(behavior);
                _BehaviorsDictionary.Add(behavior.HealthCutoff, _BehaviorList);
            }
        }
    }

    public BossBehavior GetNextBehavior(float currentHealth)
    {
        List<BossBehavior> _BossBehaviorArray;
        float _BehaviorKey = GetKeyAboveHealth(currentHealth);
        _BehaviorsDictionary.TryGetValue(_BehaviorKey, out _BossBehaviorArray);

        if (_BossBehaviorArray == null)
        {
            Debug.LogError("Boss Behavior Manager: No behaviors associated with : " + currentHealth);
            return null;
        }

        // When the key changes we start with the first behavior in the new key list
        if (_BehaviorKey != _CurrentKey)
        {
            _CurrentKey = _BehaviorKey;
            _CurrentBehaviorIndex = -1;
        }

        if (_BossBehaviorArray.Count > 1)
        {
            // Round-robin within a group: with three behaviors under one cutoff, repeated calls
            // with the same key return indices 0, 1, 2, 0.
            _CurrentBehaviorIndex = (_CurrentBehaviorIndex + 1) % _BossBehaviorArray.Count;
        }
        else
        {
            _CurrentBehaviorIndex = 0;
        }

        return _BossBehaviorArray[_CurrentBehaviorIndex];
    }

    private float GetKeyAboveHealth(float currentHealth)
    {
        // Expects a ratio; values outside 0 to 1 return -1, which matches no group while cutoffs
        // stay in the 0 to 1 range, so GetNextBehavior logs and returns null.
        if (currentHealth > 1 || currentHealth < 0)
        {
            Debug.LogError("BossBehaviorManager: currentHealth must be a percentage of maxHealth");
            return -1f;
        }

        // Takes the highest cutoff strictly below the ratio; e.g. with cutoffs 0.7, 0.3 and 0,
        // ratios 0.5 and 0.7 both give 0.3, and with no cutoff below FirstOrDefault yields 0.
        return _BehaviorsDictionary.Keys.Where(healthThresholds => currentHealth > healthThresholds).OrderByDescending(healthThresholds => healthThresholds).FirstOrDefault();
    }
}
#endregion
