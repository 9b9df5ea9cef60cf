/// <summary>
/// The live settings (DataStoreGeneral.Settings) that the game reads and changes while it runs;
/// loaded from and saved to SettingsData by DataStoreGeneral.
/// </summary>
public class GameSettings
{
    public string SerialKey = "";
    public bool SkipTutorial;
    public bool DontSendTestInfo;
    public bool ControllerEnabled;
    public bool ControllerHideCursor;
    public bool ControllerAutoAimEnemies;
    public bool ControllerAutoAimSomethings;
    public float ControllerDeadZoneLSH;
    public float ControllerDeadZoneLSV;
    public float ControllerDeadZoneRSH;
    public float ControllerDeadZoneRSV;
    public float ControllerDeadZoneLT;
    public float ControllerDeadZoneRT;
}
