// Stand-in for Unity's engine: Camera (orthographic only; the screen is Screen.width x Screen.height).
namespace UnityEngine
{
    /// <summary>
    /// Maps points between world, viewport and screen space around the camera's position; unlike
    /// Unity, which applies the camera's rotation and viewport rect, this stub ignores both.
    /// </summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (Component c in Engine.components.ToArray())
                    if (c is Camera cam && !cam.destroyed && cam.enabled && cam.go.IsLive && cam.go.activeInHierarchy
                        && cam.go.tag == "MainCamera")
                        return cam;
                return null;
            }
        }

        public float aspect => (float)Screen.width / Screen.height;
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;

        float HalfHeight => orthographicSize;
        float HalfWidth => orthographicSize * aspect;

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3((position.x - c.x) / (2f * HalfWidth) + 0.5f, (position.y - c.y) / (2f * HalfHeight) + 0.5f, position.z - c.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - 0.5f) * 2f * HalfWidth, c.y + (position.y - 0.5f) * 2f * HalfHeight, c.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position) => ViewportToScreenPoint(WorldToViewportPoint(position));

        public Vector3 ScreenToWorldPoint(Vector3 position) => ViewportToWorldPoint(ScreenToViewportPoint(position));

        public Vector3 ViewportToScreenPoint(Vector3 position) =>
            new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z);

        public Vector3 ScreenToViewportPoint(Vector3 position) =>
            new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);
    }
}
