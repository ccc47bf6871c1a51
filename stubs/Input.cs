// Stand-in for Unity's Input: not Unity. The host sets the touches, mouse, acceleration, keys,
// axes and buttons (StandIn.Host); the scripts read them as they would on a device.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { None, UpArrow, DownArrow, RightArrow, LeftArrow }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static Touch[] touchList = new Touch[0];
        internal static readonly HashSet<string> held = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition;
        public static Vector3 acceleration;

        internal static void Reset()
        {
            touchList = new Touch[0]; held.Clear(); axes.Clear(); mousePosition = Vector3.zero; acceleration = Vector3.zero;
        }

        public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
        public static int touchCount { get { return touchList.Length; } }
        public static Touch GetTouch(int index) { return touchList[index]; }
        public static bool GetKey(KeyCode key) { return held.Contains(key.ToString()); }
        /// <summary>
        /// A button or axis name the host never set reads false or 0 in this stub, while Unity
        /// throws an ArgumentException for names not set up in its Input Manager.
        /// </summary>
        public static bool GetButton(string buttonName) { return held.Contains(buttonName); }
        public static bool GetMouseButton(int button) { return held.Contains("mouse" + button); }

        public static float GetAxis(string axisName)
        {
            float v;
            return axes.TryGetValue(axisName, out v) ? v : 0;
        }
    }
}
