// Stand-in for the bullet library's (UniBulletHell) n-way shot: a fan of _WayNum bullets.
public class UbhNwayShot : UbhBaseShot
{
    public int _WayNum = 5;
    public float _CenterAngle = 180f;
    public float _BetweenAngle = 10f;

    /// <summary>_WayNum bullets, _BetweenAngle apart, centred on _CenterAngle.</summary>
    public override void Shot()
    {
        float first = _CenterAngle - _BetweenAngle * (_WayNum - 1) / 2f;
        for (int i = 0; i < _WayNum; i++)
        {
            ShotBullet(first + _BetweenAngle * i);
        }
    }
}
