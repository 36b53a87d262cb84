/*
 * Applies the selected level from the LevelDesign asset to the scene on Awake. It loads the asset
 * if none is assigned, finds the environment, camera and wave controllers, and reads the level
 * number chosen in the UI. It then sets the backgrounds, camera speed and waves from that level's
 * entry. Level numbers are 1-based, so level 3 reads levels[2]. A CSV export totals how many of
 * each enemy prefab the loaded waves spawn, along with per-difficulty health and coin rewards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class LevelParser : MonoBehaviour
{
    int levelNumber;
    private EnvironmentController _environmentController;
    private CameraMovement _cameraMovement;
    private Waves _wavesController;

    void Awake()
    {
        // Initialize must come first, since the three setters read the asset, the controllers and
        // the levelNumber it fills in.
        Initialize();
        SetEnvironmentValues();
        SetCameraSpeed();
        SetWaves();
    }

    //Utility Function to get generated meta data on waves and enemies
    private void CreateCSV()
    {
        string filePath = GetPath();
        using StreamWriter writer = new StreamWriter(filePath);

        writer.WriteLine("Enemy,Occurence,Easy-Health,Med-Health,Hard-Health,Coins-Min,Coins-Max,Average-Coins,Min-Coins/Enemy,Max-Coins/Enemy");

        Dictionary<string, int> _quotaRequirements = new Dictionary<string, int>();
        List<EnemyMetaData> enemyMetaData = new List<EnemyMetaData>();

        for (int i = 0; i < _wavesController.WaveParams.Length; i++)
        {
            // Counts are accumulated by prefab name. Health and coin data are computed only the
            // first time a name is seen, from that wave's prefab.
            if (_quotaRequirements.ContainsKey(_wavesController.WaveParams[i].prefab.name))
            {
                _quotaRequirements[_wavesController.WaveParams[i].prefab.name] = _wavesController.WaveParams[i].count + _quotaRequirements[_wavesController.WaveParams[i].prefab.name];
            }
            else
            {
                _quotaRequirements.Add(_wavesController.WaveParams[i].prefab.name, _wavesController.WaveParams[i].count);
                float[] tempData = GenerateMetaDataForCoinsAndHealth(i);
                EnemyMetaData temp = new EnemyMetaData();

                temp.easyHealth = tempData[0];
                temp.mediumHealth = tempData[1];
                temp.hardHealth = tempData[2];
                temp.coinsMin = tempData[3];
                temp.coinsMax = tempData[4];

                enemyMetaData.Add(temp);
            }
        }

        // Rows pair each name with enemyMetaData by position, relying on both following the order
        // in which names were first added.
        int ctr = 0;
        foreach (KeyValuePair<string, int> entry in _quotaRequirements)
        {
            // Example: a prefab spawned 5 times in one wave and 3 in another, with coins 2 to 6,
            // gives Occurence 8, Average-Coins 4, Min-Coins/Enemy 16 and Max-Coins/Enemy 48.
            writer.WriteLine(entry.Key + "," + entry.Value
                    + "," + enemyMetaData[ctr].easyHealth + "," + enemyMetaData[ctr].mediumHealth + "," + enemyMetaData[ctr].hardHealth
                    + "," + enemyMetaData[ctr].coinsMin + "," + enemyMetaData[ctr].coinsMax + "," + ((enemyMetaData[ctr].coinsMin + enemyMetaData[ctr].coinsMax) / 2f)
                    + "," + (entry.Value * enemyMetaData[ctr].coinsMin) + "," + (entry.Value * enemyMetaData[ctr].coinsMax));
            ctr++;
        }

        writer.Flush();
        writer.Close();
    }


    //Scans through all wave parameters and adds up approximate rewards for coins and health for enemies
    private float[] GenerateMetaDataForCoinsAndHealth(int index)
    {
        float health = 0f;
        float hardHealth = 0f;
        float mediumHealth = 0f;
        float minCoins = 0f;
        float maxCoins = 0f;

        // Without a BaseEnemy component, every returned value stays 0.
        BaseEnemy enemyComp = _wavesController.WaveParams[index].prefab.GetComponent<BaseEnemy>();

        //If does not have meta data on the scriptable object will have default values
        if (enemyComp != null)
        {
            minCoins = enemyComp._RewardsMinMax.x;
            maxCoins = enemyComp._RewardsMinMax.y;
            health = enemyComp._MaxHealth;
            mediumHealth = health * enemyComp.GetMediumHealthMultiplier();
            hardHealth = health * enemyComp.GetHardHealthMultiplier();
        }
        //If enemy has custom meta data that will be assigned for the specific level
        if (enemyComp != null && _wavesController.WaveParams[index].prefab.GetComponent<EnemyComponentEditor>() != null)
        {
            EnemyComponentEditor tempComponent = _wavesController.WaveParams[index].prefab.GetComponent<EnemyComponentEditor>();
            // The first entry whose levelsRange contains levelNumber, inclusive at both ends, is
            // used; the break skips any later matches.
            for (int i = 0; i < tempComponent.Level.Length; i++)
            {
                if (levelNumber >= tempComponent.Level[i].levelsRange.x && levelNumber <= tempComponent.Level[i].levelsRange.y)
                {
                    // A zero or negative override falls back to the prefab's max health.
                    if (tempComponent.Level[i].health > 0)
                    {
                        health = tempComponent.Level[i].health;
                    }
                    else
                    {
                        health = enemyComp._MaxHealth;
                    }

                    // Coins are overridden when either bound is positive, and both bounds are then
                    // taken from the entry even if one is 0.
                    if (tempComponent.Level[i].coinsRange.x > 0 || tempComponent.Level[i].coinsRange.y > 0)
                    {
                        minCoins = tempComponent.Level[i].coinsRange.x;
                        maxCoins = tempComponent.Level[i].coinsRange.y;
                    }
                    else
                    {
                        minCoins = enemyComp._RewardsMinMax.x;
                        maxCoins = enemyComp._RewardsMinMax.y;
                    }

                    // Difficulty health is recomputed from the chosen base, e.g. base 100 with a
                    // medium multiplier of 1.5 gives 150.
                    mediumHealth = health * enemyComp.GetMediumHealthMultiplier();
                    hardHealth = health * enemyComp.GetHardHealthMultiplier();
                    break;
                }
            }
        }

        // CreateCSV reads this array by position: health, medium, hard, min coins, max coins.
        return new float[] { health, mediumHealth, hardHealth, minCoins, maxCoins };
    }

    private string GetPath()
    {
        // The file goes in the platform's persistent data folder, and each export overwrites it.
        return Path.Combine(Application.persistentDataPath, "Saved_Inventory.csv");
    }

	private void Initialize()
    {
        LoadAssetData();
        _environmentController = FindObjectOfType<EnvironmentController>().GetComponent<EnvironmentController>();
        _cameraMovement = Camera.main.GetComponent<CameraMovement>();
        _wavesController = FindObjectOfType<Waves>().GetComponent<Waves>();
        // Taken from the UI manager's selected level button; all setters below treat it as
        // 1-based.
        levelNumber = UIManager.instance.levelButton;
    }

    private void SetEnvironmentValues()
    {
        _environmentController.SetBackground(_levelDesign.levels[levelNumber - 1].background);
        _environmentController.SetForeground(_levelDesign.levels[levelNumber - 1].foreground);
    }

    private void SetCameraSpeed()
    {
        _cameraMovement.CurrentMovementSpeed = _levelDesign.levels[levelNumber - 1].cameraSpeed;
    }

    private void SetWaves()
    {
        WaveParameters[] newParams = new WaveParameters[_levelDesign.levels[levelNumber - 1].waves.Count];
        for (int i = 0; i < newParams.Length; i++)
        {
            // Each wave is rebuilt with the WaveParameters constructor that takes an existing
            // wave, into a new array that replaces the controller's.
            newParams[i] = new WaveParameters(_levelDesign.levels[levelNumber - 1].waves[i]);
        }

        _wavesController.WaveParams = newParams;
    }


    private void LoadAssetData()
    {
        // Resources are searched only when no asset was assigned in the inspector; if that also
        // finds nothing, an error is logged.
        if(_levelDesign == null)
        {
            _levelDesign = Resources.Load(DataConstants.LEVEL_DESIGN_ASSET_PATH) as LevelDesign;
        }

        if(_levelDesign == null)
        {
            Debug.LogError("Level Design Scriptable Object Asset Not Found!");
        }
    }

    public LevelDesign _levelDesign;
    public LevelDesign LevelDesign
    {
        get
        {
            return _levelDesign;
        }
        set
        {
            _levelDesign = value;
        }
    }
}//Class
