// Stand-in for the bullet library's (UniBulletHell) random shot: bullets at random angles in a range.
using UnityEngine;

public class UbhRandomShot : UbhBaseShot
{
    public float _RandomCenterAngle = 180f;
    public float _RandomRangeSize = 360f;

    /// <summary>_BulletNum bullets, each at a random angle within _RandomRangeSize around
    /// _RandomCenterAngle.</summary>
    public override void Shot()
    {
        float half = _RandomRangeSize / 2f;
        for (int i = 0; i < _BulletNum; i++)
        {
            ShotBullet(_RandomCenterAngle + Random.Range(-half, half));
        }
    }
}
