using UnityEngine;

/// <summary>
/// The in-game currencies a price can be paid in. stars are the coins.
/// </summary>
public enum GameRewardItems
{
    stars,
    evoStones,
    gems,
    odFrags
}
