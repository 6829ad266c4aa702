// Stand-in for Unity's keyboard input (Input, KeyCode) and the Input System's current devices: the host presses and releases the keys and sets the devices present.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> downThisFrame = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> upThisFrame = new HashSet<KeyCode>();

        /// <summary>True while the key is held.</summary>
        public static bool GetKey(KeyCode key) => held.Contains(key);

        /// <summary>True only in the frame after the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key) => downThisFrame.Contains(key);

        /// <summary>True only in the frame after the host released the key.</summary>
        public static bool GetKeyUp(KeyCode key) => upThisFrame.Contains(key);

        public static bool anyKey => held.Count > 0;

        internal static void Press(KeyCode key)
        {
            if (held.Add(key))
                downThisFrame.Add(key);
        }

        internal static void Release(KeyCode key)
        {
            if (held.Remove(key))
                upThisFrame.Add(key);
        }

        /// <summary>Ends the frame's presses and releases.</summary>
        internal static void EndFrame()
        {
            downThisFrame.Clear();
            upThisFrame.Clear();
        }

        internal static void Reset()
        {
            held.Clear();
            EndFrame();
        }
    }
}

namespace UnityEngine.InputSystem
{
    public class Touchscreen
    {
        public static Touchscreen current { get; internal set; }
    }

    public class Keyboard
    {
        public static Keyboard current { get; internal set; }
    }

    public class Gamepad
    {
        public static Gamepad current { get; internal set; }
    }
}
