/// <summary>
/// Controller buttons by their use in the windows; the values are Consts.CONTROLLERS.BUTTON ids.
/// </summary>
public enum ControllerKeyCodes
{
    ACTION_A = Consts.CONTROLLERS.BUTTON.A,
    DPAD_DOWN = Consts.CONTROLLERS.BUTTON.DPAD_D,
    DPAD_UP = Consts.CONTROLLERS.BUTTON.DPAD_U
}
