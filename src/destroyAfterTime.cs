/*
 * Hides its own object 1.2 real-time seconds after each enable, ignoring Time.timeScale; nothing
 * is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class destroyAfterTime : MonoBehaviour
{
    private void OnEnable()
    {
        StartCoroutine(Wait());
    }


    IEnumerator Wait()
    {
        yield return new WaitForSecondsRealtime(1.2f);
        gameObject.SetActive(false);
    }

}
