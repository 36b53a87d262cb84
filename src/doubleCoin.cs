/*
 * Plays a timed show of its child objects when the double-coins event fires. OnEnable hides all
 * children and subscribes; the event starts a 2-second wait, after which the children appear, and
 * a second 2-second wait hides them again. The waits use real time, so they still run when
 * Time.timeScale is 0. OnDisable unsubscribes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class doubleCoin : MonoBehaviour
{
    void PlayDoubleCoinAnimation()
    {
        StartCoroutine(StartDelay());
    }

    IEnumerator StartDelay()
    {
        yield return new WaitForSecondsRealtime(2.0f);
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(true);
        }

        StartCoroutine(Wait());

    }

    IEnumerator Wait()
    {

        yield return new WaitForSecondsRealtime(2.0f);
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    private void OnEnable()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
        EventHub.AttachListener(DataConstants.DOUBLE_COINS_EVENT_KEY, PlayDoubleCoinAnimation);
    }

    private void OnDisable()
    {
        EventHub.DetachListener(DataConstants.DOUBLE_COINS_EVENT_KEY, PlayDoubleCoinAnimation);
    }

}
