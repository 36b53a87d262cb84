/*
 * Spawns a muzzle-flash copy at the bullet's position, turned like the bullet's parent and placed
 * under the given parent, and destroys it after 0.25 s.
 */
using UnityEngine;

public class EnemyBulletView : MonoBehaviour
{
    public GameObject muzzleFlash;
    GameObject muzzle;
    Quaternion rotationMuzzle;

    public void SpawnMuzzleFlash(Transform parent)
    {
        rotationMuzzle = transform.parent.transform.rotation;
        muzzle = Instantiate(muzzleFlash, transform.position, rotationMuzzle, parent);
        muzzle.SetActive(true);
        Destroy(muzzle, 0.25f);
    }
}
