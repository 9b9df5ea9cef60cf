/*
 * Serves as the close X of the backpack item info window. Hovering tints the X image green and
 * leaving restores the dimmer green. A left click resets the tint and asks the backpack GUI to
 * close that window.
 */
using UnityEngine;
using UnityEngine.EventSystems; 
using TMPro;
using UnityEngine.UI;

public class BackpackItemInfoButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler 
{
	
    public Image TheX;

	// ----------------------------------------------------
	// Replace old MouseEnter, MouseOver and MouseExit by calls from event system interface
	
	public void OnPointerEnter(PointerEventData eventData)  
	{
        TheX.color = Globals.GUIController.GreenColor;
    }
	public void OnPointerExit(PointerEventData eventData) 
	{
        TheX.color = Globals.GUIController.GreenDisabledColor;
	}

	/// <summary>
	/// Right and middle clicks are ignored. The tint is cleared before closing so that the X shows
	/// unhighlighted when the window is next opened.
	/// </summary>
	public void OnPointerClick(PointerEventData eventData)
	{
		// ----------------------------------------------------
        // Make sure the right button was clicked
		
		if (eventData.button != PointerEventData.InputButton.Left)
		{
			return;
		}
		// ----------------------------------------------------
		
		
		TheX.color = Globals.GUIController.GreenDisabledColor;
		Globals.GUI_Backpack.BackpackItemInfo.BackpackItemInfoCloseWindow();
	}
		
}
