/*
 * Routes named, parameterless events between components through one shared hub. The hub is found
 * lazily in the scene the first time Instance is read, and Init then creates the name-to-event
 * dictionary and keeps the hub across scene loads. Listeners attach and detach by name, and
 * TriggerEvent invokes every listener registered under that name.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;

public class EventHub : MonoBehaviour
{
    private static EventHub instance;

    private Dictionary<string, UnityEvent> eventDictionary;
    private Dictionary<string, IntEvent> intEventDictionary;

    /// <summary>
    /// Logs an error and returns null when no EventHub is active in the scene.
    /// </summary>
    public static EventHub Instance
    {
        get
        {
            if (!instance)
            {
                instance = FindObjectOfType(typeof(EventHub)) as EventHub;

                if (!instance)
                {
                    Debug.LogError("There needs to be one active EventManger script on a GameObject in your scene.");
                }
                else
                {
                    instance.Init();
                }
            }

            return instance;
        }
    }

    void Init()
    {
        if (eventDictionary == null)
        {
            DontDestroyOnLoad(this);
            eventDictionary = new Dictionary<string, UnityEvent>();
        }
        else
        {
            Destroy(this);
        }
    }


    /// <summary>
    /// The first listener for a name creates that name's event; names are matched exactly.
    /// </summary>
    public static void AttachListener(string eventName, UnityAction listener)
    {
        UnityEvent thisEvent = null;
        if (Instance.eventDictionary.TryGetValue(eventName, out thisEvent))
        {
            thisEvent.AddListener(listener);
        }
        else
        {
            thisEvent = new UnityEvent();
            thisEvent.AddListener(listener);
            Instance.eventDictionary.Add(eventName, thisEvent);
        }
    }


    public static void DetachListener(string eventName, UnityAction listener)
    {
        // Returns early if no hub was ever resolved, so detaching during teardown does not start a
        // scene search.
        if (instance == null) return;

        UnityEvent thisEvent = null;
        if (Instance.eventDictionary.TryGetValue(eventName, out thisEvent))
        {
            thisEvent.RemoveListener(listener);
        }
    }

    /// <summary>
    /// An unknown name, or one with no listeners left, does nothing.
    /// </summary>
    public static void TriggerEvent(string eventName)
    {
        UnityEvent thisEvent = null;
        if (Instance.eventDictionary.TryGetValue(eventName, out thisEvent))
        {
            thisEvent.Invoke();
        }
    }
}

[System.Serializable]
public class IntEvent : UnityEvent<int>
{
}
