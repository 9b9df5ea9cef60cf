using UnityEngine;

/// <summary>
/// The backpack's item info window; its close cross (BackpackItemInfoButton) closes it.
/// </summary>
public class BackpackItemInfo : MonoBehaviour
{
	public void BackpackItemInfoCloseWindow()
	{
		Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);
		gameObject.SetActive(false);
	}
}
