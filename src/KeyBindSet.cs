using System;
using TMPro;
using UnityEngine;

/// <summary>
/// The KEY_BIND_SET window: takes the next key, mouse button or controller button and gives it to
/// the key bindings' selected row, then hands the input back to the key bindings. A controller
/// button held while another is pressed becomes that one's modifier. Esc cancels.
/// </summary>
public class KeyBindSet : MonoBehaviour
{
	public TextMeshProUGUI TheText;						// set in prefab

	int openFrame;

	public void OpenWindow()
	{
		gameObject.SetActive(true);
		Globals.GUIController.ModalShow(gameObject);
		GetComponent<PanelBackground>().CalcBackground();
		// The press that opened this window is not the one to bind
		openFrame = Time.frameCount;
		TheText.text = $"Press the new key, mouse button or controller button for '{SelectedRow().Text.text}'.<br>Esc cancels.";
	}

	private KeyBindingsKeyButton SelectedRow()
	{
		KeyBindings keyBindings = Globals.GUIController._KeyBindings.GetComponent<KeyBindings>();
		return keyBindings.KeyItemsContainer.transform.GetChild(keyBindings.SelectedKey).GetComponent<KeyBindingsKeyButton>();
	}

	private void Update()
	{
		if (Time.frameCount == openFrame)
		{
			return;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			CloseWindow();
			return;
		}

		KeyBindings keyBindings = Globals.GUIController._KeyBindings.GetComponent<KeyBindings>();
		KeyBindingsKeyButton row = SelectedRow();

		//////
		//	key or mouse button (not on controller-only rows)
		//////
		if (!row.KeyDisabled)
		{
			foreach (KeyCode k in Enum.GetValues(typeof(KeyCode)))
			{
				if ((k == KeyCode.None) || (k >= KeyCode.JoystickButton0) || (!Input.GetKeyDown(k)))
				{
					continue;
				}
				if (k >= KeyCode.Mouse0)
				{
					row.SetMouseVal(k - KeyCode.Mouse0);
				}
				else
				{
					row.SetKeyVal(k);
				}
				CloseWindow();
				return;
			}
		}

		//////
		//	controller button: the first one down waits (WaitForButtonUp) to be let go, or to be
		//	the modifier of the next one pressed
		//////
		if (Globals.DataStoreGeneral.IsControllerActive() && !row.KeyDisabledController)
		{
			if ((keyBindings.WaitForButtonUp != -1) && (!Globals.GUIController.InputNavUI_GetControllerHeld(keyBindings.WaitForButtonUp)))
			{
				row.SetControllerButtonVal(-1, keyBindings.WaitForButtonUp);
				CloseWindow();
				return;
			}
			for (int b = 0; b <= Consts.CONTROLLERS.BUTTON.LAST_BUTTON; b++)
			{
				// DPAD is any of the four directions, which bind on their own
				if ((b == Consts.CONTROLLERS.BUTTON.DPAD) || (b == keyBindings.WaitForButtonUp) || (!Globals.GUIController.InputNavUI_GetControllerDown(b)))
				{
					continue;
				}
				if (keyBindings.WaitForButtonUp == -1)
				{
					keyBindings.WaitForButtonUp = b;
				}
				else
				{
					row.SetControllerButtonVal(keyBindings.WaitForButtonUp, b);
					CloseWindow();
					return;
				}
			}
		}
	}

	public void CloseWindow()
	{
		gameObject.SetActive(false);
		Globals.GUIController.ModalHide();
		// The key that was bound must not act on the key bindings in the same frame
		Input.ResetInputAxes();
		Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().WaitForButtonUp = -1;
		Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().EnablePanel();
	}
}
