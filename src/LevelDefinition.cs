/*
 * Holds one level's settings: background and foreground sprites, camera speed and an ordered list
 * of waves. Odin inspector hooks add, label and duplicate waves.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[Serializable]
public struct LevelDefinition
{
    [TabGroup("Level Settings")]
    public Sprite background;
    [TabGroup("Level Settings")]
    public Sprite foreground;
    [TabGroup("Level Settings")]
    public float cameraSpeed;
    [TabGroup("Waves In Level")]
    [ListDrawerSettings(OnBeginListElementGUI = "OnBeginListElementGUI", OnEndListElementGUI = "OnEndListElementGUI")]
    public List<WaveParameters> waves;

    [Button("Add Wave", ButtonSizes.Small)]
    [HorizontalGroup("Wave Buttons")]
    public void AddWave()
    {
        if (waves != null)
        {
            waves.Add(new WaveParameters());
        }
    }

    public int EnemyCount()
    {
        int count = 0;
        // Sums count over all waves, e.g. waves of 5, 3 and 4 give 12. The waves list must be
        // non-null here.
        for (int i = 0; i < waves.Count; i++)
        {
            count += waves[i].count;
        }
        return count;
    }

    private void OnBeginListElementGUI(int index)
    {
        if (waves != null && waves.Count > 0)
        {
            GUILayout.Label("Wave# " + (index + 1).ToString());
        }
    }

    private void OnEndListElementGUI(int index)
    {
        // The Duplicate button is drawn for every element except the last, and the copy is
        // inserted directly after its source.
        if (index >= 0 && index < waves.Count - 1 && GUILayout.Button("Duplicate Wave"))
        {
            waves.Insert(index + 1, new WaveParameters(waves[index]));
        }
    }
}
