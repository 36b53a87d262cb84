using System;

/// <summary>
/// A wave's reward settings. Only its place in WaveParameters is used; the drops themselves are
/// chosen by the wave's reward flags.
/// </summary>
[Serializable]
public class RewardDrop
{
}
