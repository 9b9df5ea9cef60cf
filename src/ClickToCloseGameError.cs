/*
 * Quits the application from the game error screen, either when CloseGameError is called or when
 * the controller's X, A, B or Y button is pressed.
 */
using UnityEngine;
using UnityEngine.EventSystems; 
using TMPro;
using UnityEngine.UI;

public class ClickToCloseGameError : MonoBehaviour   
{
	public void CloseGameError()
	{
		Globals.Startup.ApplicationQuitStatus = 5;
        Application.Quit();
    }
   
    void Update ()
    {
        // Polling is skipped while the GUI controller is absent or destroyed, because every input
        // check goes through it.
        if (Globals.GUIController)
        {
            if (Globals.GUIController.InputNavUI_GetControllerDown(XboxCtrlrInput.XboxButton.X)
                || Globals.GUIController.InputNavUI_GetControllerDown(XboxCtrlrInput.XboxButton.A) 
                || Globals.GUIController.InputNavUI_GetControllerDown(XboxCtrlrInput.XboxButton.B)
                || Globals.GUIController.InputNavUI_GetControllerDown(XboxCtrlrInput.XboxButton.Y))
            {
                CloseGameError();
            }
        }
    }

}
