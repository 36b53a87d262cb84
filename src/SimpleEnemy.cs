/*
 * A BaseEnemy with no start or death behavior of its own; when hurt it plays its view's hurt
 * animation, or logs an error if no view is set.
 */
using UnityEngine;


public class SimpleEnemy : BaseEnemy
{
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

    public override void OnStart()
    {
        
    }

}
