using System;

/// <summary>
/// A chest won in a level (a boss drop), kept in the saved chest list.
/// </summary>
[Serializable]
public class ChestModel
{
}
