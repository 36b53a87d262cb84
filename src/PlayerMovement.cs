using UnityEngine;

/// <summary>
/// On the player's ship (tagged "Player"). While the finger is down, the point under it becomes
/// desiredPos (the ship's own z is kept), and the ship moves toward desiredPos every frame.
/// </summary>
public class PlayerMovement : MonoBehaviour
{
    public Vector3 desiredPos;

    [SerializeField]
    private float speed = 10f;

    void Awake()
    {
        desiredPos = transform.position;
    }

    void Update()
    {
        if (Input.GetMouseButton(0))
        {
            Vector3 fingerPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            desiredPos = new Vector3(fingerPos.x, fingerPos.y, transform.position.z);
        }
        // Scaled time, so the ship stays put while the game is paused.
        transform.position = Vector3.MoveTowards(transform.position, desiredPos, speed * Time.deltaTime);
    }
}
