/*
 * Finds the player body by tag in Awake and, each frame, turns turretView toward it with LookAt2D
 * and a 90-degree offset.
 */
using UnityEngine;

public class TurretComponent : UbhMonoBehaviour
{
    [SerializeField]
    GameObject turretView;
    Transform playerTransform;

    void Awake()
    {
        playerTransform = GameObject.FindWithTag(DataConstants.STR_PLAYER_BODY_TAG).transform;
    }
    private void Update()
    {
        if (playerTransform != null)
        {
            turretView.transform.LookAt2D(playerTransform, 90f);
        }
    }
}
