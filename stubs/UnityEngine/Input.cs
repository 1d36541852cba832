// Stand-in for UnityEngine's Input, Time, Screen and Camera: a 1080 x 1920 portrait screen, frame time and taps.
namespace UnityEngine
{
    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        private static Vector3? pendingPress;
        private static KeyCode pendingKey;
        private static bool isDown;
        private static bool isUp;
        private static KeyCode key;

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && isDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && isUp;
        }

        public static bool GetKeyDown(KeyCode code)
        {
            return code != KeyCode.None && code == key;
        }

        internal static void Press(Vector3 screenPoint)
        {
            pendingPress = screenPoint;
        }

        internal static void PressKey(KeyCode code)
        {
            pendingKey = code;
        }

        /// <summary>
        /// A press is down for one frame and up in the next one. A key is down for one frame.
        /// </summary>
        internal static void NextFrame()
        {
            isUp = isDown;
            isDown = pendingPress.HasValue;
            if (isDown)
            {
                mousePosition = pendingPress.Value;
            }

            pendingPress = null;
            key = pendingKey;
            pendingKey = KeyCode.None;
        }
    }

    /// <summary>
    /// Each frame lasts 1 / Application.targetFrameRate seconds, or 1/60 while it is unset.
    /// </summary>
    public static class Time
    {
        public static float deltaTime
        {
            get { return 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60); }
        }

        public static float smoothDeltaTime
        {
            get { return deltaTime; }
        }

        public static float time { get; private set; }

        public static int frameCount { get; private set; }

        internal static void Advance()
        {
            frameCount++;
            time += deltaTime;
        }
    }

    public static class Screen
    {
        public static int width
        {
            get { return 1080; }
        }

        public static int height
        {
            get { return 1920; }
        }
    }

    /// <summary>
    /// The main camera is orthographic and sits at the origin. It exists before any scene loads.
    /// </summary>
    public class Camera
    {
        private static readonly Camera MainCamera = new Camera();

        public static Camera main
        {
            get { return MainCamera; }
        }

        public float orthographicSize
        {
            get { return 5f; }
        }

        public float aspect
        {
            get { return (float)Screen.width / Screen.height; }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var x = (position.x / Screen.width * 2f - 1f) * this.orthographicSize * this.aspect;
            var y = (position.y / Screen.height * 2f - 1f) * this.orthographicSize;
            return new Vector3(x, y, position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var x = (position.x / (this.orthographicSize * this.aspect) + 1f) / 2f * Screen.width;
            var y = (position.y / this.orthographicSize + 1f) / 2f * Screen.height;
            return new Vector3(x, y, position.z);
        }
    }
}
