/*
 * Stores the level definitions as a ScriptableObject. Above each level in the inspector it shows
 * the wave count, the enemy total and an estimated play time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

public class LevelDesign : ScriptableObject
{
    [ListDrawerSettings(OnBeginListElementGUI = "OnBeginListElementGUI", NumberOfItemsPerPage = 1)]
    public List<LevelDefinition> levels;

    private void OnBeginListElementGUI(int index)
    {
        GUILayout.Label("Level# " + (index + 1).ToString());
        if (levels[index].waves != null)
        {
            TimeSpan approxTime = TimeSpan.FromSeconds(CalculateApproxTime(index));
            // Minutes and Seconds are TimeSpan components, so whole hours are not shown and
            // fractions of a second are dropped.
            GUILayout.Label("Total Waves: " + levels[index].waves.Count.ToString() + " || Enemies: " + levels[index].EnemyCount().ToString()
                + " || Approx Time: " + string.Format("{0}min & {1}s", approxTime.Minutes, approxTime.Seconds));
        }
    }

    //Adds up the approximate duration of all waves in a level
    private float CalculateApproxTime(int index)
    {
        float time = 0f;
        for (int i = 0; i < levels[index].waves.Count; i++)
        {
            WaveParameters wave = levels[index].waves[i];
            // Each wave adds its start wait, the gaps between spawns, its follow-up wait and 0.05s
            // per enemy. For example, startWait 2, count 5, inbetweenWait 0.5 and nextAfterTime 3
            // give 2 + 2 + 3 + 0.25 = 7.25s.
            time += wave.startWait + ((wave.count - 1f) * wave.inbetweenWait) + wave.nextAfterTime + wave.count * 0.05f;
        }
        return time;
    }
}
