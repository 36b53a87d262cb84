/*
 * Fires the inspector-set OnInvisible event once no camera renders this object; DestroyGameObject
 * can be wired to that event.
 */
using UnityEngine;
using UnityEngine.Events;

public class OnBecameInvisibleHandler : MonoBehaviour
{
    bool isVisible;

    [SerializeField] UnityEvent OnInvisible;

    void OnBecameVisible()
    {
        isVisible = true;
    }


    void OnBecameInvisible()
    {
        OnInvisible.Invoke();
    }


    public void DestroyGameObject()
    {
        Destroy(gameObject);
    }

}
