// Stand-in for the bullet library's (UniBulletHell) shot base: spawns pooled bullets that fly at an angle.
using System;
using UnityEngine;

public abstract class UbhBaseShot : UbhMonoBehaviour
{
    public GameObject _BulletPrefab;
    /// <summary>Bullets per shot (random and homing shots; the n-way shot fires _WayNum).</summary>
    public int _BulletNum = 1;
    /// <summary>Units per second.</summary>
    public float _BulletSpeed = 2f;
    /// <summary>Degrees added to every bullet's angle.</summary>
    public float _AngleMod;

    public abstract void Shot();

    /// <summary>Takes a bullet from the pool at this transform and sends it at angle + _AngleMod
    /// (degrees as a Unity z rotation: 0 up, 90 left, 180 down).</summary>
    protected void ShotBullet(float angle)
    {
        if (_BulletPrefab == null) return;
        float a = angle + _AngleMod;
        float half = a * (float)Math.PI / 360f;
        Quaternion rotation = new Quaternion(0f, 0f, (float)Math.Sin(half), (float)Math.Cos(half));
        GameObject bullet = UbhObjectPool.Instance.GetGameObject(_BulletPrefab, transform.position, rotation, false);
        if (bullet == null) return;
        UbhBulletMover mover = bullet.GetComponent<UbhBulletMover>();
        if (mover == null) mover = bullet.AddComponent<UbhBulletMover>();
        mover.Launch(_BulletSpeed, a);
    }
}

/// <summary>Moves its bullet each frame in a straight line; set again each time the bullet is fired.</summary>
internal class UbhBulletMover : MonoBehaviour
{
    private float dx;
    private float dy;

    internal void Launch(float speed, float angle)
    {
        float r = angle * (float)Math.PI / 180f;
        dx = -(float)Math.Sin(r) * speed;
        dy = (float)Math.Cos(r) * speed;
    }

    private void Update()
    {
        float dt = Time.deltaTime;
        Vector3 p = transform.position;
        transform.position = new Vector3(p.x + dx * dt, p.y + dy * dt, p.z);
    }
}
