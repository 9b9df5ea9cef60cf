using UnityEngine;

/// <summary>
/// The escape menu of a loaded world: the world pauses while it is open. Button 0 saves and goes
/// back to the main menu, button 1 quits the game; Esc (or the controller's B) resumes.
/// </summary>
public class EscMenu : MonoBehaviour
{
	public static class BUTTONS
	{
		public const int SAVE_GAME = 0;
		public const int QUIT_GAME = 1;
	}

	public EscMenuButton[] EscMenuButtons;
	public int selectedButton = -1;
	private float timeScaleBefore = 1f;

	public void OpenWindow()
	{
		timeScaleBefore = Time.timeScale;
		Time.timeScale = 0f;
		gameObject.SetActive(true);
		Globals.GUIController.ModalShow(gameObject);
		selectedButton = -1;
		EscMenuButtons[BUTTONS.SAVE_GAME].SelectButton();
		// The key that opened the menu must not act on it this frame
		Input.ResetInputAxes();
	}

	public void CloseWindow()
	{
		if (selectedButton != -1)
		{
			EscMenuButtons[selectedButton].UnSelectButton();
		}
		selectedButton = -1;
		gameObject.SetActive(false);
		Globals.GUIController.ModalHide();
		Globals.GUIController.PanelClosed();
		Time.timeScale = timeScaleBefore;
		// The key that closed the menu must not open it again this frame
		Input.ResetInputAxes();
	}

	private void Update()
	{
		// A window above this one has the keys
		if (Globals.GUIController.IsManyModal())
		{
			return;
		}
		if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Escape) || Globals.GUIController.InputNavUI_GetControllerCancelUpDown())
		{
			CloseWindow();
		}
		else if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.DownArrow, true))
		{
			EscMenuButtons[(selectedButton + 1) % EscMenuButtons.Length].SelectButton();
		}
		else if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.UpArrow, true))
		{
			EscMenuButtons[(selectedButton + EscMenuButtons.Length - 1) % EscMenuButtons.Length].SelectButton();
		}
		else if (Globals.GUIController.KeyBoardMouseClick() || Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.A))
		{
			ButtonAction();
		}
	}

	/// <summary>
	/// Acts on the selected button.
	/// </summary>
	public void ButtonAction()
	{
		switch (selectedButton)
		{
			case BUTTONS.SAVE_GAME:
				SaveAndExit();
				break;
			case BUTTONS.QUIT_GAME:
				Globals.Startup.ApplicationQuitStatus = 0;
				Application.Quit();
				break;
		}
	}

	// Saves the game's stores, leaves the world and shows the main menu again
	private void SaveAndExit()
	{
		Globals.Achievements.AchievementsSaveLocal();
		Globals.DataStoreGeneral.SaveGameData();
		Globals.DataStoreInventory.Save();
		Globals.DataStorePirateList.Save();
		Globals.DataStorePirateMessages.Save();
		Globals.DataStoreStats.Save();
		CloseWindow();
		Time.timeScale = 1f;
		Globals.LevelController.GamePaused = false;
		Globals.LevelController.SaveWorld();
		Globals.DataStoreGeneral.CurrWorldID = -1;
		Globals.GUIController._MainMenu.SetActive(true);
		Globals.GUIController._MainMenu.GetComponent<MainMenu>().ReEnableMenu();
	}
}
