// Stand-in for Unity's UnityEngine.Input and KeyCode: key, mouse and joystick-button states for the current frame and joystick axis values, all set by the host through EngineHost; named axes read the joystick axes that the input settings give them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();   // Hold()
        internal static readonly HashSet<KeyCode> pulse = new HashSet<KeyCode>();  // KeyDown(): down for this frame only
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static readonly Dictionary<int, float> axes = new Dictionary<int, float>();       // joystick axis (1 = X, 2 = Y, 3 = 3rd, ...): value
        // The input settings: the joystick axis each named axis reads, an Xbox pad's on Windows (the controller tester's read axis NN)
        internal static readonly Dictionary<string, int> axisSettings = new Dictionary<string, int>
        {
            { "Controller1_StickLeft_h", 1 }, { "Controller1_StickLeft_v", 2 }, { "Controller1_StickRight_h", 4 }, { "Controller1_StickRight_v", 5 },
            { "Controller1_DPAD_h", 6 }, { "Controller1_DPAD_v", 7 }, { "Controller1_TriggerLeft", 9 }, { "Controller1_TriggerRight", 10 },
            { "ControllerTesterAxis_01", 1 }, { "ControllerTesterAxis_02", 2 }, { "ControllerTesterAxis_03", 3 }, { "ControllerTesterAxis_04", 4 }, { "ControllerTesterAxis_05", 5 },
            { "ControllerTesterAxis_06", 6 }, { "ControllerTesterAxis_07", 7 }, { "ControllerTesterAxis_08", 8 }, { "ControllerTesterAxis_09", 9 }, { "ControllerTesterAxis_10", 10 },
        };
        internal static string[] joysticks = new string[0];
        static bool axesReset;

        public static bool GetKey(KeyCode key) => held.Contains(key) || pulse.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool anyKey => held.Count > 0 || pulse.Count > 0;
        public static bool anyKeyDown => down.Count > 0;

        /// <summary>The host's value for the named axis's joystick axis (0 when never set, or after ResetInputAxes in this frame).</summary>
        public static float GetAxis(string axisName) => !axesReset && axes.TryGetValue(axisSettings[axisName], out float v) ? v : 0f;
        public static string[] GetJoystickNames() => (string[])joysticks.Clone();

        /// <summary>Clears this frame's presses; axes read 0 for the rest of the frame.</summary>
        public static void ResetInputAxes()
        {
            down.Clear(); pulse.Clear();
            axesReset = true;
        }

        // ---- driven by EngineHost ----
        internal static void Press(KeyCode k) { if (!GetKey(k)) { down.Add(k); } pulse.Add(k); }
        internal static void Hold(KeyCode k) { if (!GetKey(k)) { down.Add(k); } held.Add(k); }
        internal static void Release(KeyCode k) => held.Remove(k);

        internal static void EndFrame()
        {
            down.Clear();
            pulse.Clear();
            axesReset = false;
        }

        internal static void Reset()
        {
            held.Clear(); pulse.Clear(); down.Clear(); axes.Clear();
            joysticks = new string[0]; axesReset = false;
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Percent = 37, Ampersand = 38, Quote = 39,
        LeftParen = 40, RightParen = 41, Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
        LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        LeftCurlyBracket = 123, Pipe = 124, RightCurlyBracket = 125, Tilde = 126, Delete = 127,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadPeriod = 266, KeypadDivide = 267, KeypadMultiply = 268, KeypadMinus = 269, KeypadPlus = 270, KeypadEnter = 271, KeypadEquals = 272,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15,
        Numlock = 300, CapsLock = 301, ScrollLock = 302, RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306,
        RightAlt = 307, LeftAlt = 308, RightApple = 309, RightCommand = 309, LeftApple = 310, LeftCommand = 310, LeftWindows = 311, RightWindows = 312,
        AltGr = 313, Help = 315, Print = 316, SysReq = 317, Break = 318, Menu = 319,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
        JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5, JoystickButton6,
        JoystickButton7, JoystickButton8, JoystickButton9, JoystickButton10, JoystickButton11, JoystickButton12, JoystickButton13,
        JoystickButton14, JoystickButton15, JoystickButton16, JoystickButton17, JoystickButton18, JoystickButton19,
    }
}
