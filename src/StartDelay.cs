/*
 * Each time the object is enabled, waits two seconds of real time, unaffected by Time.timeScale,
 * then activates five coin objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StartDelay : MonoBehaviour
{
    public GameObject coinOne;
    public GameObject coinTwo;
    public GameObject coinThree;
    public GameObject coinFour;
    public GameObject coinFive;
    private void OnEnable()
    {
        // If the GameObject is deactivated during the wait, Unity stops the coroutine and the
        // coins stay as they were.
        StartCoroutine(WaitStart());
    }
    IEnumerator WaitStart()
    {
        yield return new WaitForSecondsRealtime(2);
        
        coinOne.SetActive(true);
        coinTwo.SetActive(true);
        coinThree.SetActive(true);
        coinFour.SetActive(true);
        coinFive.SetActive(true);
    }
}
