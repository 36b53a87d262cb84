/*
 * Builds this ship's gun as a child object, configured from a GunDefinition asset for the ship
 * number and level. It rebuilds the gun when a change-guns event arrives or a power-up is applied.
 * A rebuild destroys the tracked gun objects and then loads a fresh one. A power-up raises the
 * level used for loading, capped at 9. A realtime coroutine then clears the boost after ten
 * seconds and rebuilds at the base level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

public class GunManagerWorkshop : MonoBehaviour
{
    /******************************** Private **********************/
    List<GunSocket> _guns;

    /********************************* Public **********************/
    public List<GameObject> _gunGameObjects;
    
    bool hasUpgradeGunstemporary;
    int _powerUpIncrement;
    IEnumerator _resetGunsUpgrade;
    public GunDefinition _gunDefinitionScriptableObject;
    public int _shipNo;
    public int _shipLevel;

    private void OnEnable()
    {
        EventHub.AttachListener(DataConstants.CHANGE_GUNS_EVENT_STR, ChangeGuns);
    }

    private void OnDisable()
    {
        EventHub.DetachListener(DataConstants.CHANGE_GUNS_EVENT_STR, ChangeGuns);
    }
    void Start ()
    {
        // Must run before LoadGuns and before any rebuild, because discarding and loading both use
        // the lists created here.
        Initialize();
        LoadGuns();
    }

    private void Initialize()
    {
        _gunGameObjects = new List<GameObject>();
        _guns = new List<GunSocket>();
    }

    private void LoadGuns()
    {
        int ShipNumber = _shipNo;
        int level = _shipLevel;
        GameObject newObject = new GameObject("Gun");
        newObject.transform.SetParent(gameObject.transform);
        newObject.transform.localPosition = Vector3.zero;
        // The boost applies only below level 9, e.g. level 7 with increment 4 gives 11, capped to
        // 9, while increment 2 gives exactly 9. At level 9 or above no boost or timer is started.
        if (hasUpgradeGunstemporary && level < 9)
        {
            if (_powerUpIncrement+ level > 9)
            {
                level = 9;
            }
            else
            {
                level += _powerUpIncrement;
            }
            // One timer: a newer boost restarts it rather than adding another.
            if (_resetGunsUpgrade != null) StopCoroutine(_resetGunsUpgrade);
            _resetGunsUpgrade = ResetGunsUpgrade();
            StartCoroutine(_resetGunsUpgrade);
        }
        GunTrigger gun = newObject.AddComponent<GunTrigger>();

        Debug.Log("Ship: " + ShipNumber + " \nLevel: " + level);
        // The ship number selects the gun metadata and level indexes its gunParams, so the level
        // must be a valid index there.
        gun.Initialize(_gunDefinitionScriptableObject.GetMetaDataForGunType(ShipNumber).gunParams[level].primaryGun);

        // Side guns are added only when the secondary entry names a prefab path.
        if (_gunDefinitionScriptableObject.GetMetaDataForGunType(ShipNumber).gunParams[level].secondaryGun.prefabPath != string.Empty)
        {
            gun.InitializeSideGuns(_gunDefinitionScriptableObject.GetMetaDataForGunType(ShipNumber).gunParams[level].secondaryGun);

        }

        _gunGameObjects.Add(newObject);
    }

    IEnumerator ResetGunsUpgrade()
    {
        // A realtime wait, so the ten seconds pass even when the time scale is slowed or zero.
        yield return new WaitForSecondsRealtime(10f);
        hasUpgradeGunstemporary = false;
        _powerUpIncrement = 0;
        ChangeGuns();

    }
    private GunType GetGunType(int index)
    {
        return (GunType)index;
    }

    private void UpdateGun(int index, GunSocket gun)
    {
        // Only the gun at index 0 is raised, one level per call, and it stops at level 3.
        if (index == 0 && gun.GetLevel() < 3)
        {
            gun.SetLevel(gun.GetLevel() + 1);
        }
    }

    public void DiscardCurrentGuns()
    {
        foreach (GameObject item in _gunGameObjects)
        {
            Debug.Log("Gun is being destroyed");
            Destroy(item);
        }

        _gunGameObjects = new List<GameObject>();

    }

    public void LevelUpGuns(int powerUpIncrement)
    {
        hasUpgradeGunstemporary = true;
        _powerUpIncrement = powerUpIncrement;
        ChangeGuns();
    }

    private void ChangeGuns()
    {
        DiscardCurrentGuns();
        LoadGuns();
    }
    
    /// <summary>
    /// Index 0 gives "Primary Gun0", 1 gives "Secondary Gun1" and 3 gives "Assist Gun#2". A
    /// negative index returns an empty string.
    /// </summary>
    private string IdentifyGunName(int index)
    {
        string name = string.Empty;
        if (index == 0)
        {
            name = "Primary Gun" + index;
        }
        else if (index == 1)
        {
            name = "Secondary Gun" + index;
        }
        else if (index > 1)
        {
            name = "Assist Gun#" + (index - 1);
        }

        return name;
    }
}
