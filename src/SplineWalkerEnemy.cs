/*
 * Moves an enemy through a chain of spline paths. Intialize copies the paths and stores durations
 * and wait times, then StartMovement places the enemy at the start of the first spline, reusing or
 * adding a SplineWalker. SwitchPath then runs once per later path: it waits for the walk to
 * finish, pauses, moves that path to the enemy's position and hands it to the walker.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SplineWalkerEnemy : BaseEnemy
{
    [SerializeField] private float _DefaultDuration = 3.0f;
    [SerializeField] private bool _LookForward = true;
    private SplineWalker splineWalker;

    private GameObject[] bezierSplinePaths;

    private float[] _MovementDurations;
    private float[] _WaitIntervals;


    private  void start()
    {
        if (GetComponent<UbhShotCtrl>())
        {
            GetComponent<UbhShotCtrl>().shotSound = shotSound;
        }
    }
    /// <summary>
    /// overrideDurations must have at least one entry, and waitIntervals needs one entry per path
    /// after the first.
    /// </summary>
    public void Intialize(float[] overrideDurations, GameObject[] paths, float[] waitIntervals)
    {
        bezierSplinePaths = new GameObject[paths.Length];
       
        for (int i = 0; i < paths.Length; i++)
        {
            bezierSplinePaths[i] = paths[i];
        }

        _MovementDurations = overrideDurations;
        _WaitIntervals = waitIntervals;
        StartMovement();
    }

    public void StartMovement()
    {
        splineWalker = GetComponent<SplineWalker>();
        if (splineWalker == null)
        {
            splineWalker = gameObject.AddComponent<SplineWalker>();

        }
        // Only the first duration is read; -1 there means using _DefaultDuration instead.
        if(_MovementDurations[0] == -1)
        {
            splineWalker.SetDuration(_DefaultDuration);
        }
        else { splineWalker.SetDuration(_MovementDurations[0]); }
        
        splineWalker.lookForward = _LookForward;

        splineWalker.SetPath(bezierSplinePaths[0].GetComponent<BezierSpline>()); 
        transform.position = bezierSplinePaths[0].GetComponent<BezierSpline>().GetPoint(0);

        if (bezierSplinePaths.Length > 1)
        {
            StartCoroutine(SwitchPath(1));
        }
    }

    IEnumerator SwitchPath(int pathCount)
    {
        yield return new WaitUntil(() => splineWalker.IsMovementComplete == true);
        // Waits in real time; e.g. 3 paths with waits [1, 2] give path 0, a 1 s pause, path 1, a 2
        // s pause, then path 2.
        yield return new WaitForSecondsRealtime(_WaitIntervals[pathCount-1]);
        // The next path is moved to the enemy's position, so it continues from where it stopped.
        bezierSplinePaths[pathCount].transform.position = this.gameObject.transform.position;
        Quaternion intialRotaion = this.gameObject.transform.rotation;
        Quaternion desireRotation = bezierSplinePaths[pathCount].transform.rotation;
        // The rotation is set once to halfway between the current and the path rotation, not
        // tweened.
        this.gameObject.transform.rotation = Quaternion.Lerp(intialRotaion, desireRotation, 0.5f);



        splineWalker.SetPath(bezierSplinePaths[pathCount].GetComponent<BezierSpline>());
        if (bezierSplinePaths.Length > pathCount+1)
        {
            StartCoroutine(SwitchPath(pathCount+1));
        }
    }

    public override void OnStart()
    {
        
    }

    public override void OnDeath()
    {
        
    }

    public override void OnGetHurt()
    {
        if (_View == null)
        {
            Debug.LogError("No View Associated with SplineWalkerEnemy");
        }
        else
        {
            _View.PlayHurtAnimation();
        }
    }

    /// <summary>
    /// Set it before StartMovement for it to affect a -1 duration.
    /// </summary>
    public float MovementDuration { get { return _DefaultDuration; } set {_DefaultDuration = value; } }
}
