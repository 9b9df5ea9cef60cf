using UnityEngine;

/// <summary>
/// One tab of the network panel: a scroll list of NetworkItemCount rows (the content's children),
/// one of them selected.
/// </summary>
public class NetworkTab : MonoBehaviour
{
	public RectTransform TheContent;
	public int NetworkItemCount;
	public int SelectedItem = -1;

	/// <summary>
	/// Selects row idx (none when the list is empty or idx is -1).
	/// </summary>
	public void SelectItem(int idx)
	{
		NetworkItemCount = TheContent.childCount;
		SelectedItem = idx < NetworkItemCount ? idx : -1;
		Globals.GUIController.GridScrollIntoView2(0, SelectedItem == -1 ? TheContent : (RectTransform)TheContent.GetChild(SelectedItem), TheContent, false, false);
	}
}
