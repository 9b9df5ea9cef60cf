using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The settings window of the main menu. Its one setting is the way on to the key bindings; Close
/// (or Esc / B) goes back to the main menu. Up/Down, Tab and the mouse move between the buttons,
/// Enter or A presses the focused one.
/// </summary>
public class MainMenuSettings : MonoBehaviour
{
	public Button[] TheButtons;			// set in prefab, in BUTTONS order, each with a FocusControl

	public static class BUTTONS
	{
		public const int KEY_BINDINGS = 0;
		public const int CLOSE = 1;
	}

	int TabOrderIdx = 0;

	private void Awake()
	{
		for (int i = 0; i < TheButtons.Length; i++)
		{
			int button = i;
			TheButtons[i].onClick.AddListener(() => ButtonAction(button));
		}
	}

	public void OpenWindow()
	{
		gameObject.SetActive(true);
		Globals.GUIController.ModalShow(gameObject);
		GetComponent<PanelBackground>().CalcBackground();
		EnablePanel();
		TheButtons[BUTTONS.KEY_BINDINGS].GetComponent<FocusControl>().SetFocus();
	}

	private void Update()
	{
		if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Escape) || Globals.GUIController.InputNavUI_GetControllerCancelUpDown())
		{
			ButtonAction(BUTTONS.CLOSE);
		}
		else if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.DownArrow, true) || Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Tab, true))
		{
			TheButtons[(TabOrderIdx + 1) % TheButtons.Length].GetComponent<FocusControl>().SetFocus();
		}
		else if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.UpArrow, true))
		{
			TheButtons[(TabOrderIdx + TheButtons.Length - 1) % TheButtons.Length].GetComponent<FocusControl>().SetFocus();
		}
		else if (Globals.GUIController.KeyBoardMouseClick() || Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.A))
		{
			ButtonAction(TabOrderIdx);
		}
	}

	/// <summary>
	/// Called by the FocusControl of the button that got the focus.
	/// </summary>
	public void SetTabIdx(GameObject go)
	{
		for (int i = 0; i < TheButtons.Length; i++)
		{
			if (TheButtons[i].gameObject == go)
			{
				TabOrderIdx = i;
			}
		}
	}

	public void ButtonAction(int button)
	{
		// A window opened from here (key bindings) has the input until it hands it back
		if (!enabled)
		{
			return;
		}
		Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);
		switch (button)
		{
			case BUTTONS.KEY_BINDINGS:
				DisablePanel();
				Globals.GUIController.DisplayPanel(Consts.GUI_PANELS.KEY_BINDINGS);
				break;
			case BUTTONS.CLOSE:
				CloseWindow();
				break;
		}
	}

	public void DisablePanel()
	{
		enabled = false;
	}

	/// <summary>
	/// Gives the input back to this window; the key that did it must not act here in the same frame.
	/// </summary>
	public void EnablePanel()
	{
		enabled = true;
		Input.ResetInputAxes();
	}

	public void CloseWindow()
	{
		gameObject.SetActive(false);
		Globals.GUIController.ModalHide();
		Globals.GUIController.PanelClosed();
		Input.ResetInputAxes();
		Globals.GUIController._MainMenu.GetComponent<MainMenu>().ReEnableMenu();
	}
}
