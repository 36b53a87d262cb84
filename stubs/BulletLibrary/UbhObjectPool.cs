// Stand-in for the bullet library's (UniBulletHell) object pool: reuses released instances of a prefab.
using System.Collections.Generic;
using UnityEngine;

public class UbhObjectPool : UbhSingletonMonoBehavior<UbhObjectPool>
{
    // Instances this pool made, by instance id, with the prefab each came from.
    private readonly Dictionary<int, GameObject> prefabOf = new Dictionary<int, GameObject>();
    // Released (inactive) instances waiting for reuse, by prefab instance id.
    private readonly Dictionary<int, List<GameObject>> released = new Dictionary<int, List<GameObject>>();

    /// <summary>A released instance of goPrefab if there is one (unless forceInstantiate), else a
    /// new copy; placed at position/rotation and active. Instances are scene objects (not kept
    /// across loads).</summary>
    public GameObject GetGameObject(GameObject goPrefab, Vector3 position, Quaternion rotation, bool forceInstantiate = false)
    {
        if (goPrefab == null) return null;
        int key = goPrefab.GetInstanceID();
        if (!forceInstantiate)
        {
            List<GameObject> free;
            if (released.TryGetValue(key, out free))
            {
                while (free.Count > 0)
                {
                    GameObject go = free[free.Count - 1];
                    free.RemoveAt(free.Count - 1);
                    if (go == null || go.activeSelf) continue; // destroyed, or taken back into use elsewhere
                    go.transform.position = position;
                    go.transform.rotation = rotation;
                    go.SetActive(true);
                    return go;
                }
            }
        }
        GameObject made = Instantiate(goPrefab, position, rotation, null);
        made.SetActive(true);
        prefabOf[made.GetInstanceID()] = goPrefab;
        return made;
    }

    /// <summary>Deactivates go and keeps it for reuse by GetGameObject (an object this pool did
    /// not make is only deactivated), or destroys it when destroy is true.</summary>
    public void ReleaseGameObject(GameObject go, bool destroy = false)
    {
        if (go == null) return;
        int id = go.GetInstanceID();
        GameObject prefab;
        bool pooled = prefabOf.TryGetValue(id, out prefab);
        if (destroy)
        {
            if (pooled) prefabOf.Remove(id);
            Destroy(go);
            return;
        }
        go.SetActive(false);
        if (!pooled) return;
        int key = prefab.GetInstanceID();
        List<GameObject> free;
        if (!released.TryGetValue(key, out free))
        {
            free = new List<GameObject>();
            released[key] = free;
        }
        if (!free.Contains(go)) free.Add(go);
    }
}
