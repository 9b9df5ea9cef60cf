using UnityEngine;

/// <summary>
/// The ship's network panel: its tabs (messages first) and its background.
/// </summary>
public class ShipNetwork : MonoBehaviour
{
	public NetworkTab[] TabScrollViews;
	public PanelBackground TheBackground;

	private void Awake()
	{
		Globals.ShipNetwork = this;
	}

	/// <summary>
	/// The game completer achievement, once the game is complete.
	/// </summary>
	public void AchievementsCompleteGameChk()
	{
		if (Globals.DataStoreInventory.IsGameComplete())
		{
			Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.COMPLETE_GAME);
		}
	}
}
