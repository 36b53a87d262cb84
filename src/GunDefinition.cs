using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The guns of every ship: for each ship number, one entry per gun level with the prefab paths of
/// its primary gun and its side guns (an empty path means no side guns).
/// </summary>
public class GunDefinition : ScriptableObject
{
    public List<GunMetaData> gunMetaData;

    public GunMetaData GetMetaDataForGunType(int ship)
    {
        return gunMetaData[ship];
    }
}

/// <summary>
/// One ship's guns, indexed by gun level.
/// </summary>
[Serializable]
public class GunMetaData
{
    public List<GunParams> gunParams;
}

/// <summary>
/// The guns fitted at one gun level.
/// </summary>
[Serializable]
public class GunParams
{
    public GunData primaryGun;
    public GunData secondaryGun;
}

/// <summary>
/// A gun prefab, by its Resources path.
/// </summary>
[Serializable]
public class GunData
{
    public string prefabPath;
}
