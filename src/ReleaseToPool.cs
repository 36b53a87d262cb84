/*
 * Returns this object to UbhObjectPool and restores the local position it had when it was last
 * enabled, so a pooled object that is reused starts from that spot.
 */
using UnityEngine;

public class ReleaseToPool : UbhMonoBehaviour
{
    Vector3  originalTransform; 


    //use this to release parent and child object to pool
    public void GetReleasedToPool()
    {
        UbhObjectPool.Instance.ReleaseGameObject(this.transform.gameObject, false);

        ResetTransform();

    }

    private void OnEnable()
    {
        // The position is recorded on every enable, so the restore target is the position at the
        // latest activation, not at creation.
        originalTransform = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);

    }

    private void ResetTransformAllChildren()
    {

        for (int i = 0; i < this.transform.childCount; i++)
        {
            this.transform.GetChild(i).gameObject.SetActive(true);

            this.transform.GetChild(i).transform.position = new Vector3(GameObject.FindGameObjectWithTag("Player").transform.position.x,
                GameObject.FindGameObjectWithTag("Player").transform.position.y, GameObject.FindGameObjectWithTag("Player").transform.position.z);

        }

    }

    public void ResetTransform()
    {
        transform.localPosition = new Vector3(originalTransform.x, originalTransform.y, originalTransform.z);      
    }
}
