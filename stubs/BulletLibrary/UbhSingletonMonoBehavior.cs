// Stand-in for the bullet library's (UniBulletHell) singleton behaviour base.
using UnityEngine;

public class UbhSingletonMonoBehavior<T> : UbhMonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    /// <summary>The live one in the scene; else a new object "T" with a T added, kept across loads.</summary>
    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
                if (instance == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<T>();
                }
            }
            return instance;
        }
    }
}
