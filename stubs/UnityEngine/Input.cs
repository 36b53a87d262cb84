// Stand-in for Unity's engine: Input (one pointer, placed by Host.SetPointer) and Screen (720 x 1280).
namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    public static class Input
    {
        static Vector2 pointer, framePointer, lastFramePointer;
        static bool pointerDown, frameDown, lastFrameDown;

        internal static void SetPointer(Vector2 screenPoint, bool down)
        {
            pointer = screenPoint;
            pointerDown = down;
        }

        /// <summary>Takes the pointer's state for the new frame (what Down / Up compare against).</summary>
        internal static void BeginFrame()
        {
            lastFrameDown = frameDown;
            lastFramePointer = framePointer;
            frameDown = pointerDown;
            framePointer = pointer;
        }

        internal static void Reset()
        {
            pointer = framePointer = lastFramePointer = Vector2.zero;
            pointerDown = frameDown = lastFrameDown = false;
        }

        public static Vector3 mousePosition => new Vector3(pointer.x, pointer.y, 0f);

        public static bool GetMouseButton(int button) => button == 0 && frameDown;
        public static bool GetMouseButtonDown(int button) => button == 0 && frameDown && !lastFrameDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && !frameDown && lastFrameDown;

        public static int touchCount => frameDown || lastFrameDown ? 1 : 0;

        public static Touch GetTouch(int index)
        {
            TouchPhase phase = !frameDown ? TouchPhase.Ended
                : !lastFrameDown ? TouchPhase.Began
                : framePointer != lastFramePointer ? TouchPhase.Moved : TouchPhase.Stationary;
            return new Touch
            {
                fingerId = 0,
                position = framePointer,
                deltaPosition = lastFrameDown ? framePointer - lastFramePointer : Vector2.zero,
                phase = phase,
                tapCount = 1,
            };
        }
    }

    public static class Screen
    {
        public static int width => 720;
        public static int height => 1280;
    }
}
