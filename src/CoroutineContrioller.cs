/*
 * Static iterator helpers that wait a number of real-time seconds, unaffected by Time.timeScale,
 * and then fire a named EventHub event; the three-argument form fires a start event first. They do
 * nothing until passed to StartCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class CoroutineContrioller : MonoBehaviour
{
    public static IEnumerator StartCoroutineWithEventCallBack(float time, string eventOnCoroutineCompletion)
    {
        yield return new WaitForSecondsRealtime(time);

        EventHub.TriggerEvent(eventOnCoroutineCompletion);
    }

    public static IEnumerator StartCoroutineWithEventCallBack(float time, string eventOnCoroutineCompletion, string eventOnCoroutineStart)
    {
        EventHub.TriggerEvent(eventOnCoroutineStart);

        yield return new WaitForSecondsRealtime(time);

        EventHub.TriggerEvent(eventOnCoroutineCompletion);
    }
}
