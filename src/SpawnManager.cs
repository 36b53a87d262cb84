/*
 * Finds the Waves component on this object in Awake, logging an error if there is none, and in
 * Start asks it to spawn its first wave.
 */
using UnityEngine;
using UnityEngine.Events;

public class SpawnManager : MonoBehaviour
{
    private Waves _waves;
    private bool _monitorEnemiesAlive;

    private void Awake()
    {
        _waves = GetComponent<Waves>();
        if (_waves == null)
        {
            Debug.LogError("Spawnmanager requires a waves component. No Waves component Found!");
        }
    }

    private void OnEnable()
    {
    }

    private void Start()
    {
        SpawnNextWave();
    }

    private void SpawnNextWave()
    {
        _waves.SpawnNextWave();
    }
}
