using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// One row of the achievements window: icon, name, description and whether (and when) it was
/// unlocked. Locked rows are grey with a grey icon.
/// </summary>
public class AchievementItem : MonoBehaviour
{
	public AchievementsWindow TheAchievementWindow;
	public Image TheAchievementIcon;
	public TextMeshProUGUI TheAchievementName;
	public TextMeshProUGUI TheAchievementDesc;
	public TextMeshProUGUI TheAchievementState;

	/// <summary>
	/// Shows the row as unlocked at unlockTime (Unix seconds) or as locked.
	/// </summary>
	public void SetUnlocked(bool unlocked, int unlockTime)
	{
		Color c = unlocked ? Globals.GUIController.OrangeLightColor : Globals.GUIController.AchievementTextGrey;
		TheAchievementName.color = c;
		TheAchievementDesc.color = c;
		TheAchievementIcon.material = unlocked ? null : Globals.GUIController.MatGreyScale;
		TheAchievementState.text = unlocked
			? "Unlocked " + DateTimeOffset.FromUnixTimeSeconds(unlockTime).UtcDateTime.ToString("yyyy-MM-dd")
			: "Locked";
	}
}
