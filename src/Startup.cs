using System;
using UnityEngine;

/// <summary>
/// Sets the game going once every object of the first scene is awake: the game's folders and
/// data, the settings, then the first window (the demo's welcome in a demo build).
/// </summary>
public class Startup : MonoBehaviour
{
    /// <summary>
    /// The switches the game was started with (Consts.COMMAND_LINE_ARG_*).
    /// </summary>
    public static string[] CommandLineArgs = Environment.GetCommandLineArgs();

    /// <summary>
    /// Why the game quit: 0 from the menu, 5 from the error screen, 6, 7 and 8 when the demo or
    /// testing terms were declined.
    /// </summary>
    public int ApplicationQuitStatus;

    private void Awake()
    {
        Globals.Startup = this;
    }

    private void Start()
    {
        Globals.DataStoreDB.CreateOurFolders();
        Globals.DataStoreDB.CopyData(false);
        Globals.DataStoreGeneral.LoadSettings();
        Globals.GUIController._MainMenu.SetActive(true);
        if (Consts.ENV_DEMO)
        {
            Globals.GUIController.DisplayPanel(Consts.GUI_PANELS.DEMO);
        }
    }

    /// <summary>
    /// Saves the settings as they stand and logs why.
    /// </summary>
    public void OutputSettings(int reason)
    {
        Globals.DataStoreGeneral.SaveSettings();
        Utils.Log.Write($"OutputSettings: {reason}|{Globals.DataStoreGeneral.Settings.SerialKey}");
    }
}
