using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

/// <summary>
/// A button of the planet map (Help, Teleport, Cancel): its place in WorldMap.TabOrder is its
/// action. ControllerDownAnim fills while its controller button is held.
/// </summary>
public class WorldMapButton : MonoBehaviour, IPointerEnterHandler, IPointerClickHandler
{
	public WorldMap TheMain;
	public Image ControllerDownAnim;
	public TextMeshProUGUI TheText;

	public void OnPointerEnter(PointerEventData eventData)
	{
		TheMain.SetTabIdx(gameObject);
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		if (eventData.button == PointerEventData.InputButton.Left)
		{
			ClickButton();
		}
	}

	public void ClickButton()
	{
		for (int i = 0; i < TheMain.TabOrder.Length; i++)
		{
			if (TheMain.IsTabObject(gameObject, i))
			{
				TheMain.ChangeTabGroup(i);
			}
		}
		TheMain.ButtonAction();
	}

	public void Highlight(bool on)
	{
		TheText.color = on ? Globals.GUIController.OrangeLightColor : Globals.GUIController.OrangeDarkColor;
	}
}
