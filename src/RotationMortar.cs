using UnityEngine;

/// <summary>
/// A rotating mortar hazard. PlayerHealth takes damageToPlayer from it when it touches the ship.
/// </summary>
public class RotationMortar : MonoBehaviour
{
    public float damageToPlayer = 1f;
}
