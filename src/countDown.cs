/*
 * Counts down from 5 in a Text label, one second at a time, then hides its parent object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class countDown : MonoBehaviour
{

    int CountDownTime = 5;
    void OnEnable()
    {
        CountDownTime = 5;
        StartCoroutine(WaitSecond());
    }

   /// <summary>
   /// Waits in real time, so it keeps ticking while Time.timeScale is zero. Each step starts a
   /// fresh coroutine until the count reaches 0, and OnEnable resets the count to 5.
   /// </summary>
   IEnumerator WaitSecond()
        {
            yield return new WaitForSecondsRealtime(1);
            CountDownTime--;
            GetComponent<Text>().text = CountDownTime.ToString();
            if(CountDownTime > 0)
            {
                StartCoroutine(WaitSecond());
            }
            else
            {
                transform.parent.gameObject.SetActive(false);
                
            }
        }
    

}
