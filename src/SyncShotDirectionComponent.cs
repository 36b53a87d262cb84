/*
 * Each frame, sets _AngleMod on every UbhBaseShot collected from its children in Awake to this
 * object's z rotation + 180 + _gunRotationOffset.
 */
using UnityEngine;

public class SyncShotDirectionComponent : UbhMonoBehaviour
{
    UbhBaseShot[] _ArmedGuns;

   
    public float _gunRotationOffset;

    void Awake()
    {
       _ArmedGuns = GetComponentsInChildren<UbhBaseShot>();
    }
    void Update()
    {
        SyncArmedGunsAngle();
    }

    void SyncArmedGunsAngle()
    {
        if (_ArmedGuns != null)
        {

            for (int i = 0; i < _ArmedGuns.Length; i++)
            {

                // For example, a z rotation of 30 and an offset of 0 give 210.
                _ArmedGuns[i]._AngleMod = transform.rotation.eulerAngles.z+180f+_gunRotationOffset;
            }
        }
    }
}
