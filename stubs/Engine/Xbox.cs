// Stand-in for the XboxCtrlrInput plugin: XboxButton and XCI, answering from the stand-in Input's joystick-button states.
using UnityEngine;

namespace XboxCtrlrInput
{
    public enum XboxButton { A, B, X, Y, Start, Back, LeftBumper, RightBumper, LeftStick, RightStick, DPadUp, DPadDown, DPadLeft, DPadRight, Guide }

    public static class XCI
    {
        /// <summary>The joystick button for a face/shoulder/stick button (Windows layout); None for the D-pad and Guide, which read as never pressed.</summary>
        static KeyCode Key(XboxButton b) => b switch
        {
            XboxButton.A => KeyCode.JoystickButton0,
            XboxButton.B => KeyCode.JoystickButton1,
            XboxButton.X => KeyCode.JoystickButton2,
            XboxButton.Y => KeyCode.JoystickButton3,
            XboxButton.LeftBumper => KeyCode.JoystickButton4,
            XboxButton.RightBumper => KeyCode.JoystickButton5,
            XboxButton.Back => KeyCode.JoystickButton6,
            XboxButton.Start => KeyCode.JoystickButton7,
            XboxButton.LeftStick => KeyCode.JoystickButton8,
            XboxButton.RightStick => KeyCode.JoystickButton9,
            _ => KeyCode.None,
        };

        public static bool GetButton(XboxButton button) => Key(button) != KeyCode.None && Input.GetKey(Key(button));
        public static bool GetButtonDown(XboxButton button) => Key(button) != KeyCode.None && Input.GetKeyDown(Key(button));
        public static bool GetButtonUp(XboxButton button) => Key(button) != KeyCode.None && Input.GetKeyUp(Key(button));
        public static int GetNumPluggedCtrlrs() => Input.GetJoystickNames().Length;
    }
}
