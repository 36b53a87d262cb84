using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The chests the player has won. The list is read from saved prefs when the manager is made and
/// written back as JSON after each chest is added.
/// </summary>
[Serializable]
public class ChestManager
{
    [SerializeField]
    List<ChestModel> chests = new List<ChestModel>();

    public ChestManager()
    {
        // A first run reads "{}", which leaves the list empty.
        JsonUtility.FromJsonOverwrite(PlayerPrefsManager.GetChestList(), this);
    }

    public void AddChest(ChestModel chest)
    {
        chests.Add(chest);
        PlayerPrefsManager.SetChestList(JsonUtility.ToJson(this));
    }

    public int GetCount()
    {
        return chests.Count;
    }
}
