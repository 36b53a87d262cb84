// Stand-in for Unity's engine: Input (one pointer, placed by Host.SetPointer) and Screen (720 x 1280).
namespace UnityEngine
{
    public static class Input
    {
        static Vector2 pointer;
        static bool pointerDown, frameDown;

        internal static void SetPointer(Vector2 screenPoint, bool down)
        {
            pointer = screenPoint;
            pointerDown = down;
        }

        /// <summary>Takes the pointer's pressed state for the new frame (what GetMouseButton reports).</summary>
        internal static void BeginFrame() => frameDown = pointerDown;

        internal static void Reset()
        {
            pointer = Vector2.zero;
            pointerDown = frameDown = false;
        }

        public static Vector3 mousePosition => new Vector3(pointer.x, pointer.y, 0f);

        public static bool GetMouseButton(int button) => button == 0 && frameDown;
    }

    public static class Screen
    {
        public static int width => 720;
        public static int height => 1280;
    }
}
