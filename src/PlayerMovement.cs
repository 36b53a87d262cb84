using UnityEngine;

/// <summary>
/// On the player's ship (tagged "Player"). While the finger is down, the point under it becomes
/// desiredPos (the ship's own z is kept), and the ship moves toward desiredPos every frame. The ship
/// is a child of the scrolling camera, so desiredPos moves along with its parent.
/// </summary>
public class PlayerMovement : MonoBehaviour
{
    public Vector3 desiredPos;

    [SerializeField]
    private float speed = 10f;

    private Vector3 parentPos;

    void Awake()
    {
        desiredPos = transform.position;
        parentPos = ParentPosition();
    }

    void Update()
    {
        Vector3 parentNow = ParentPosition();
        desiredPos += parentNow - parentPos;
        parentPos = parentNow;
        if (Input.GetMouseButton(0))
        {
            Vector3 fingerPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            desiredPos = new Vector3(fingerPos.x, fingerPos.y, transform.position.z);
        }
        // Scaled time, so the ship stays put while the game is paused.
        transform.position = Vector3.MoveTowards(transform.position, desiredPos, speed * Time.deltaTime);
    }

    Vector3 ParentPosition()
    {
        return transform.parent != null ? transform.parent.position : Vector3.zero;
    }
}
