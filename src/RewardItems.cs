using UnityEngine;

/// <summary>
/// A bundle of rewards granted at once by PlayerInventory.AddReward. Rewards names the kind of a
/// single reward set with PlayerInventory.SetReward.
/// </summary>
public class RewardItems
{
    public int Coins;
    public int Shields;
    public int MegaBomb;
    public int OdFrags;
    public int PowerGems;
    public int EvoStones;

    public enum Rewards
    {
        coins,
        stars
    }
}
