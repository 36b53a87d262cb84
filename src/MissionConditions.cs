using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The mission text shown for each level, where list index 0 is level 1.
/// </summary>
public class MissionConditions : ScriptableObject
{
    public List<MissionCondition> MissionList;
}

/// <summary>
/// One level's mission, as shown on the level's start panel.
/// </summary>
[Serializable]
public class MissionCondition
{
    public string displayText;
}
