using UnityEngine;
using UnityEngine.EventSystems; 
using TMPro;
using UnityEngine.UI;

/// <summary>
/// One entry in the ship build list. A left click selects the upgrade given by upgradeType and
/// upgradeID.
/// </summary>
public class BuildItem : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    public GameObject MouseOver;
    public int upgradeType;     // UpgradeType
    public int upgradeID;       // Upgrade ID
    public GameObject GotAllMaterials;

    // ----------------------------------------------------
    // Replace old MouseEnter, MouseOver and MouseExit by calls from event system interface
	
	public void OnPointerEnter(PointerEventData eventData) 
	{
        // MouseOver is only a hover highlight. It is switched off again on exit and on click.
        MouseOver.SetActive(true);
    }

	public void OnPointerExit(PointerEventData eventData) 
	{
        MouseOver.SetActive(false);
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		// ----------------------------------------------------
        // Make sure the right button was clicked
		
		if (eventData.button != PointerEventData.InputButton.Left)
		{
			return;
		}
		// ----------------------------------------------------

		MouseOver.SetActive(false);

		// ----------------------------------------------------
		// Don't allow wrench when done during Level 3
		
		if (Globals.ShipComputer.TheWheelController.transform.GetChild((int)Framework.SHIP_PANELS.CUSTOMIZE).GetComponent<WheelButton>().IsLocked())
		{
			// The modal has a single OK button with an empty action, so it only dismisses and
			// leaves the build screen as it is.
			Globals.GUIController.DisplayModalInfo("Let's teleport down to the planet first.", new string[]{"OK"}, new System.Action[]{ ()=>{ }}, 0, 0, 1);
			return;
		}
		// ----------------------------------------------------

		Globals.ShipCustomize.SelectUpgradeFromType(upgradeType, upgradeID);
	}

}
