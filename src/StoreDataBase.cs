/*
 * Saves and restores the purchased state of eight store items as eight booleans in a binary file
 * under Application.persistentDataPath. SaveData turns a list into a StoreSerializeDataClass by
 * list position and writes its eight flags in a fixed order. LoadData reads them back in the same
 * order and pairs each with the matching static key. It always returns eight RestoreableItem
 * entries: read from the file when it is exactly 8 bytes, otherwise all false. The write order,
 * the read order, the list indices 0 to 7 and the key order must all stay in step.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
public class StoreDataBase : MonoBehaviour
{
    public static void SaveData(List<RestoreableItem> RestoreItemsList)
    {
        // The list must hold at least eight entries, because the constructor indexes 0 through 7.
        StoreSerializeDataClass StoreData = new StoreSerializeDataClass(RestoreItemsList);     //creat object
        // OpenOrCreate does not truncate, so the eight bytes written here replace only the start
        // of an existing file.
        FileStream file = new FileStream(Application.persistentDataPath + "/StoreDataFile.sav", FileMode.OpenOrCreate);
        BinaryWriter writer = new BinaryWriter(file);
        // BinaryWriter stores each bool as one byte, so these eight writes give the 8-byte length
        // that LoadData checks for.
        writer.Write(StoreData.FirstItemKey);
        writer.Write(StoreData.SecondItemKey);
        writer.Write(StoreData.ThirdItemKey);
        writer.Write(StoreData.FourthItemKey);
        writer.Write(StoreData.FifthItemKey);
        writer.Write(StoreData.SixthItemKey);
        writer.Write(StoreData.SeventhItemKey);
        writer.Write(StoreData.EighthItemKey);
        // The writer is never disposed, so its data is flushed to the stream before the stream is
        // closed.
        writer.Flush();
        file.Close();                                              //close file 
    }

    public static List<RestoreableItem> LoadData()
    {
        // Starts with every flag false, so a file of the wrong size yields nothing purchased.
        StoreSerializeDataClass StoreData = new StoreSerializeDataClass();
        List<RestoreableItem> RestoreItemsList = new List<RestoreableItem>();
        if (File.Exists(Application.persistentDataPath + "/StoreDataFile.sav"))
        {
            FileStream file = new FileStream(Application.persistentDataPath + "/StoreDataFile.sav", FileMode.Open);
            // Any length other than 8 skips reading but still builds the list from the default
            // false flags.
            if (file.Length == 8)
            {
                BinaryReader reader = new BinaryReader(file);
                StoreData.FirstItemKey = reader.ReadBoolean();
                StoreData.SecondItemKey = reader.ReadBoolean();
                StoreData.ThirdItemKey = reader.ReadBoolean();
                StoreData.FourthItemKey = reader.ReadBoolean();
                StoreData.FifthItemKey = reader.ReadBoolean();
                StoreData.SixthItemKey = reader.ReadBoolean();
                StoreData.SeventhItemKey = reader.ReadBoolean();
                StoreData.EighthItemKey = reader.ReadBoolean();
            }
            file.Close();
            // The order here matches the indices SaveData reads, so saving the returned list
            // writes each flag back to the same slot.
            RestoreItemsList.Add(new RestoreableItem(firstInappItemkey, StoreData.FirstItemKey));
            RestoreItemsList.Add(new RestoreableItem(secondInappItemkey, StoreData.SecondItemKey));
            RestoreItemsList.Add(new RestoreableItem(thirdInappItemkey, StoreData.ThirdItemKey));
            RestoreItemsList.Add(new RestoreableItem(fourthInappItemkey, StoreData.FourthItemKey));
            RestoreItemsList.Add(new RestoreableItem(fifthInappItemkey, StoreData.FifthItemKey));
            RestoreItemsList.Add(new RestoreableItem(sixthInappItemkey, StoreData.SixthItemKey));
            RestoreItemsList.Add(new RestoreableItem(seventhInappItemkey, StoreData.SeventhItemKey));
            RestoreItemsList.Add(new RestoreableItem(eighthInappItemkey, StoreData.EighthItemKey));
        }
        else
        {
            // With no saved file, every item is reported as not purchased.
            RestoreItemsList.Add(new RestoreableItem(firstInappItemkey, false));
            RestoreItemsList.Add(new RestoreableItem(secondInappItemkey, false));
            RestoreItemsList.Add(new RestoreableItem(thirdInappItemkey, false));
            RestoreItemsList.Add(new RestoreableItem(fourthInappItemkey, false));
            RestoreItemsList.Add(new RestoreableItem(fifthInappItemkey, false));
            RestoreItemsList.Add(new RestoreableItem(sixthInappItemkey, false));
            RestoreItemsList.Add(new RestoreableItem(seventhInappItemkey, false));
            RestoreItemsList.Add(new RestoreableItem(eighthInappItemkey, false));
        }

        return RestoreItemsList;
    }

    /// <summary>
    /// Each key is matched by position to one stored flag; reordering these fields changes which
    /// saved byte belongs to which item.
    /// </summary>
    public static string firstInappItemkey = "com.galaxy.under.fire.2.noads.pack";
    public static string secondInappItemkey = "com.galaxy.under.fire.2.noads.coins.ship";
    public static string thirdInappItemkey = "com.galaxy.under.fire.2.noads.coins.pack";
    public static string fourthInappItemkey = "com.galaxy.under.fire.2.ship.green";
    public static string fifthInappItemkey = "com.galaxy.under.fire.2.ship.blackandred";
    public static string sixthInappItemkey = "com.galaxy.under.fire.2.ship.purple";
    public static string seventhInappItemkey = "com.galaxy.under.fire.2.3ship.pack";
    public static string eighthInappItemkey = "com.galaxy.under.fire.2.ship.red";
   
}

/// <summary>
/// Holds the eight purchase flags in fixed, named slots and forms the layout shared by SaveData and
/// LoadData.
/// </summary>
[System.Serializable]
public class StoreSerializeDataClass
{
    private bool _firstItemKey;
    private bool _secondItemKey;
    private bool _thirdItemKey;
    private bool _fourthItemKey;
    private bool _fifthItemKey;
    private bool _sixthItemKey;
    private bool _seventhItemKey;
    private bool _eighthItemKey;

    /// <summary>
    /// Copies isPurchased from list positions 0 to 7 into slots one to eight. Entries past the
    /// eighth are ignored, and a shorter list throws on the first missing index.
    /// </summary>
    public StoreSerializeDataClass(List<RestoreableItem> RestoreItemsList)
    {
        FirstItemKey = RestoreItemsList[0].isPurchased;
        SecondItemKey = RestoreItemsList[1].isPurchased;
        ThirdItemKey = RestoreItemsList[2].isPurchased;
        FourthItemKey = RestoreItemsList[3].isPurchased;
        FifthItemKey = RestoreItemsList[4].isPurchased;
        SixthItemKey = RestoreItemsList[5].isPurchased;
        SeventhItemKey = RestoreItemsList[6].isPurchased;
        EighthItemKey = RestoreItemsList[7].isPurchased;
    }
    
    /// <summary>
    /// All flags start false, the state LoadData keeps when the file is not exactly 8 bytes.
    /// </summary>
    public StoreSerializeDataClass()
    {
        FirstItemKey = false;
        SecondItemKey = false;
        ThirdItemKey = false;
        FourthItemKey = false;
        FifthItemKey = false;
        SixthItemKey = false;
        SeventhItemKey = false;
        EighthItemKey = false;
    }

    public bool FirstItemKey
    {
        get { return _firstItemKey; }
        set { _firstItemKey = value; }
    }
    
    public bool SecondItemKey
    {
        get { return _secondItemKey; }
        set { _secondItemKey = value; }
    }
    
    public bool ThirdItemKey
    {
        get { return _thirdItemKey; }
        set { _thirdItemKey = value; }
    }
    
    public bool FourthItemKey
    {
        get { return _fourthItemKey; }
        set { _fourthItemKey = value; }
    }
    
    public bool FifthItemKey
    {
        get { return _fifthItemKey; }
        set { _fifthItemKey = value; }
    }
    
    public bool SixthItemKey
    {
        get { return _sixthItemKey; }
        set { _sixthItemKey = value; }
    }
    
    public bool SeventhItemKey
    {
        get { return _seventhItemKey; }
        set { _seventhItemKey = value; }
    }
    
    public bool EighthItemKey
    {
        get { return _eighthItemKey; }
        set { _eighthItemKey = value; }
    }


}
