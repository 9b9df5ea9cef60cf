using System.Collections.Generic;
using UnityEngine;
using TMPro;

/// <summary>
/// The achievements window of the main menu: every achievement that can be earned, locked or
/// unlocked, and how many are unlocked. Esc or B closes it and gives the main menu back.
/// </summary>
public class AchievementsWindow : MonoBehaviour
{
	public List<AchievementItem> AchievementItemButtons;
	public TextMeshProUGUI TheAchievementTots;

	void Update()
	{
		if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Escape) || Globals.GUIController.InputNavUI_GetControllerCancelUpDown())
		{
			CloseWindow();
		}
	}

	public void OpenWindow()
	{
		gameObject.SetActive(true);
		Globals.GUIController.ModalShow(gameObject);
		GetComponent<PanelBackground>().CalcBackground();

		// Three fields per achievement in table order: unlocked 0/1, unlock time, sent 0/1
		string[] data = Globals.Achievements.GetAchievementsData().Split(':');
		int got = 0;
		int total = 0;
		for (int i = 0; i < AchievementItemButtons.Count; i++)
		{
			bool shown = Consts.ACHIEVEMENTS.ACHIEVE_ENABLED[i];
			AchievementItemButtons[i].gameObject.SetActive(shown);
			if (!shown)
			{
				continue;
			}
			bool unlocked = data[i * 3] == "1";
			AchievementItemButtons[i].SetUnlocked(unlocked);
			total++;
			if (unlocked)
			{
				got++;
			}
		}
		TheAchievementTots.text = got + "/" + total;
	}

	public void CloseWindow()
	{
		gameObject.SetActive(false);
		Globals.GUIController.ModalHide();
		Globals.GUIController.PanelClosed();
		Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);
		Globals.GUIController._MainMenu.GetComponent<MainMenu>().ReEnableMenu();
	}
}
