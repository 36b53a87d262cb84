using UnityEngine;

/// <summary>
/// Sits on the ship's "Gun" object and builds the guns under it from their prefab paths. The gun
/// prefabs fire on their own once they are made.
/// </summary>
public class GunTrigger : MonoBehaviour
{
    public void Initialize(GunData primaryGun)
    {
        Instantiate(Resources.Load(primaryGun.prefabPath) as GameObject, transform);
    }

    public void InitializeSideGuns(GunData secondaryGun)
    {
        Initialize(secondaryGun);
    }
}
