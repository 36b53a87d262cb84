// Stand-in for the bullet library's (UniBulletHell) homing shot: bullets aimed at the player.
using System;
using UnityEngine;

public class UbhHomingShot : UbhBaseShot
{
    /// <summary>_BulletNum bullets aimed at the object tagged "Player" as it is now (straight down
    /// when there is none).</summary>
    public override void Shot()
    {
        float angle = 180f;
        GameObject player = GameObject.FindWithTag("Player");
        if (player != null)
        {
            Vector3 to = player.transform.position;
            Vector3 from = transform.position;
            float dx = to.x - from.x, dy = to.y - from.y;
            if (dx != 0f || dy != 0f) angle = (float)(Math.Atan2(-dx, dy) * 180.0 / Math.PI);
        }
        for (int i = 0; i < _BulletNum; i++)
        {
            ShotBullet(angle);
        }
    }
}
