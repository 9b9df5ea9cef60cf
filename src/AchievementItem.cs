using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// One row of the achievements window: icon, name, description and whether it was unlocked.
/// Locked rows are grey with a grey icon.
/// </summary>
public class AchievementItem : MonoBehaviour
{
	public AchievementsWindow TheAchievementWindow;
	public Image TheAchievementIcon;
	public TextMeshProUGUI TheAchievementName;
	public TextMeshProUGUI TheAchievementDesc;

	// Shows the row as unlocked or as locked
	public void SetUnlocked(bool unlocked)
	{
		Color c = unlocked ? Globals.GUIController.OrangeLightColor : Globals.GUIController.AchievementTextGrey;
		TheAchievementName.color = c;
		TheAchievementDesc.color = c;
		TheAchievementIcon.material = unlocked ? null : Globals.GUIController.MatGreyScale;
	}
}
