// Stand-in for the bullet library's (UniBulletHell) shot controller: fires its list of shots in a loop.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class UbhShotCtrl : UbhMonoBehaviour
{
    [Serializable]
    public class ShotInfo
    {
        public UbhBaseShot _ShotObj;
        public float _AfterDelay;
    }

    /// <summary>When true the routine starts by itself each time this is enabled (enemy guns fire
    /// this way; their enemies never call StartShotRoutine). Set false for guns that are started
    /// by StartShotRoutine only (the boss starts and stops its own).</summary>
    public bool _StartOnEnable = true;
    public List<ShotInfo> _ShotList = new List<ShotInfo>();
    public AudioClip shotSound;
    public UnityEvent onShoot = new UnityEvent();

    private IEnumerator routine;
    private int generation;

    private void OnEnable()
    {
        if (_StartOnEnable) StartShotRoutine();
    }

    private void OnDisable()
    {
        // The engine stops this object's coroutines here; a stale one must not carry on later.
        routine = null;
        generation++;
    }

    /// <summary>(Re)starts the loop: after startDelay seconds (and at least one frame), each entry
    /// fires its shot, raises onShoot, plays shotSound (on this object's AudioSource, if any) and
    /// waits its _AfterDelay; then the list starts over.</summary>
    public void StartShotRoutine(float startDelay = 0f)
    {
        StopShotRoutine();
        if (!gameObject.activeInHierarchy) return;
        routine = ShotRoutine(startDelay, generation);
        StartCoroutine(routine);
    }

    public void StopShotRoutine()
    {
        generation++;
        if (routine != null)
        {
            StopCoroutine(routine);
            routine = null;
        }
    }

    private IEnumerator ShotRoutine(float startDelay, int myGeneration)
    {
        if (startDelay > 0f) yield return new WaitForSeconds(startDelay);
        else yield return null;
        while (myGeneration == generation)
        {
            bool waited = false;
            for (int i = 0; i < _ShotList.Count && myGeneration == generation; i++)
            {
                ShotInfo info = _ShotList[i];
                if (info == null) continue;
                if (info._ShotObj != null) info._ShotObj.Shot();
                if (onShoot != null) onShoot.Invoke();
                if (shotSound != null)
                {
                    AudioSource source = GetComponent<AudioSource>();
                    if (source != null) source.PlayOneShot(shotSound);
                }
                if (info._AfterDelay > 0f)
                {
                    waited = true;
                    yield return new WaitForSeconds(info._AfterDelay);
                }
            }
            if (!waited) yield return null; // never fire a whole list twice in one frame
        }
    }
}
