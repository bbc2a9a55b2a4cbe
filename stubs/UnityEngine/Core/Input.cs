// Stand-in for Unity's Input and KeyCode: state is set by the host controls (plain engine stand-in, not Unity's code).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow, DownArrow, RightArrow, LeftArrow, LeftShift, RightShift, LeftControl, RightControl, LeftAlt, RightAlt,
        Mouse0, Mouse1, Mouse2, AndroidBack,
        JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3,
        Joystick1Button0, Joystick1Button1, Joystick1Button2, Joystick1Button3,
    }

    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>();
        static HashSet<string> lastFrame = new HashSet<string>();
        static HashSet<string> thisFrame = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; internal set; }

        internal static string Name(KeyCode key)
        {
            switch (key)
            {
                case KeyCode.UpArrow: return "up";
                case KeyCode.DownArrow: return "down";
                case KeyCode.LeftArrow: return "left";
                case KeyCode.RightArrow: return "right";
                case KeyCode.Space: return "space";
                case KeyCode.Escape: return "escape";
                case KeyCode.Return: return "return";
                case KeyCode.LeftAlt: return "left alt";
                case KeyCode.LeftShift: return "left shift";
                default:
                    string s = key.ToString();
                    return s.Length == 6 && s.StartsWith("Alpha") ? s.Substring(5) : s.ToLowerInvariant();
            }
        }

        internal static void Hold(string name, bool down) { if (down) held.Add(name); else held.Remove(name); }
        internal static void SetAxis(string name, float value) { axes[name] = value; }
        internal static void BeginFrame()
        {
            lastFrame = thisFrame;
            thisFrame = new HashSet<string>(held);
        }
        internal static void Reset()
        {
            held.Clear(); lastFrame.Clear(); thisFrame.Clear(); axes.Clear();
            mousePosition = Vector3.zero;
        }

        public static bool GetKey(KeyCode key) { return GetKey(Name(key)); }
        public static bool GetKeyDown(KeyCode key) { return GetKeyDown(Name(key)); }
        public static bool GetKeyUp(KeyCode key) { return GetKeyUp(Name(key)); }
        /// <summary>
        /// Unknown names give false here, while Unity throws for unknown key names.
        /// </summary>
        public static bool GetKey(string name) { return thisFrame.Contains(name); }
        public static bool GetKeyDown(string name) { return thisFrame.Contains(name) && !lastFrame.Contains(name); }
        public static bool GetKeyUp(string name) { return !thisFrame.Contains(name) && lastFrame.Contains(name); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown("mouse" + button); }
        public static bool GetButtonUp(string name) { return GetKeyUp("button:" + name); }
        /// <summary>
        /// Unset axes give 0 here, while Unity throws for axes it does not define.
        /// </summary>
        public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0f; }
    }
}
