/*
 * Fires the inspector-set OnVisible event whenever a camera starts rendering this object.
 */
using UnityEngine;
using UnityEngine.Events;

public class OnBecameVisibleHandler : MonoBehaviour
{
    [SerializeField]
    UnityEvent OnVisible;

    void OnBecameVisible()
    {
        if(OnVisible != null)
        {
            OnVisible.Invoke();
        }
    }


}
