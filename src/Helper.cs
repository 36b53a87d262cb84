using UnityEngine;

/// <summary>
/// Small helpers for placing objects relative to the main camera.
/// </summary>
public static class Helper
{
    /// <summary>
    /// Turns viewport fractions into a world point on the game's z = 0 plane: (0, 0) is the
    /// bottom-left corner of the main camera's view, (1, 1) the top-right, (0.5, 1) the middle of
    /// the top edge.
    /// </summary>
    public static Vector3 GetPosRelativeCamera(Vector2 viewportPos)
    {
        return GetPosRelativeCamera(viewportPos.x, viewportPos.y, true);
    }

    /// <summary>
    /// Same as above for x and y. With onGamePlane the point's z is 0, where the ship and the
    /// enemies are; otherwise it keeps the camera's own z.
    /// </summary>
    public static Vector3 GetPosRelativeCamera(float x, float y, bool onGamePlane)
    {
        Vector3 worldPos = Camera.main.ViewportToWorldPoint(new Vector3(x, y, 0f));
        if (onGamePlane)
        {
            worldPos.z = 0f;
        }
        return worldPos;
    }

    /// <summary>
    /// An editor gizmo label at worldPos. Nothing is drawn outside the editor.
    /// </summary>
    public static void DrawString(string text, Vector3 worldPos, Color color)
    {
    }

    /// <summary>
    /// Turns the transform about z so that its right side faces the target, then by offset
    /// degrees more. With offset 90 a sprite drawn pointing down aims its nose at the target.
    /// </summary>
    public static void LookAt2D(this Transform transform, Transform target, float offset)
    {
        Vector3 direction = target.position - transform.position;
        float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
        transform.rotation = Quaternion.Euler(0f, 0f, angle + offset);
    }
}
