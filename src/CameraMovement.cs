using UnityEngine;

/// <summary>
/// Scrolls the main camera up through the level at CurrentMovementSpeed world units per second
/// (LevelParser sets it from the level design). Paths, mortars and floating scores are parented to
/// the camera to keep their screen spot, while enemies placed in the world scroll down the screen.
/// </summary>
public class CameraMovement : MonoBehaviour
{
    public float CurrentMovementSpeed;

    void Update()
    {
        Vector3 position = transform.position;
        transform.position = new Vector3(position.x, position.y + CurrentMovementSpeed * Time.deltaTime, position.z);
    }
}
