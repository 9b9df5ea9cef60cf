using UnityEngine;

/// <summary>
/// One row of GUIController.SettingsKeyBindings: the live copy of a SettingsKeyBindData record.
/// A row uses its key, or its mouse button when KeyCode is None (mouse -3 = unbound); controller
/// buttons -1 = unbound / no modifier.
/// </summary>
public class KeyBinding
{
    public KeyCode KeyCode = KeyCode.None;
    public int MouseButton = KeyBindingsKeyButton.MOUSE.UNBOUND;
    public int ControllerButton = -1;
    public int ControllerButtonMod = -1;
}
