using UnityEngine;
using System;

/// <summary>
/// An amount of one in-game currency, e.g. a price of 100 stars.
/// </summary>
[Serializable]
public class GameCurrency
{
    public GameRewardItems rewarditem;
    public int amount;
}
