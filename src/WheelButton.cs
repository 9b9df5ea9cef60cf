/*
 * Drives one segment of the panel wheel. Its sibling index doubles as the panel number, which it
 * shares with WheelController through CurrSelected and MouseOver. A click runs SelectButton, which
 * restyles the buttons, refreshes the chosen panel, rotates the wheel and asks the controller to
 * swap panels. While the controller's IsRotating or IsSwapping flag is set, clicks are ignored and
 * hover styling waits. Raycasts hit only inside the button's polygon collider, not its whole
 * rectangle.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WheelButton : MonoBehaviour , IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler, ICanvasRaycastFilter {

	public WheelController TheWheelController;
	public Image TheBackground, TheText, GradientImage;
	public GameObject TheButtonLock;
	/// <summary>
	/// Only LockWheelButton and UnLockWheelButton change this flag. While it is true, hover is
	/// ignored and selecting shows a tutorial message instead.
	/// </summary>
	private bool buttonLocked = false;

	private PolygonCollider2D TheCollider;
    private RectTransform TheRectTransform;

    private void Awake() {
		TheCollider = GetComponent<PolygonCollider2D>();
        TheRectTransform = GetComponent<RectTransform>();
        NormalButton();
	}

	public bool IsLocked() {
		return buttonLocked;
	}

	public void LockWheelButton() {
		buttonLocked = true;
		TheButtonLock.SetActive(true);
	}

	public void UnLockWheelButton() {
		buttonLocked = false;
		TheButtonLock.SetActive(false);
	}

	public void OnPointerEnter(PointerEventData eventData) {
		if(buttonLocked) { return; }

		// The index is recorded even during rotation, so SwapPanelAnimated can apply the hover
		// look once the swap ends.
		TheWheelController.MouseOver = transform.GetSiblingIndex();

		if(TheWheelController.IsRotating || TheWheelController.IsSwapping) {
			return;
		}

		if(TheWheelController.CurrSelected != transform.GetSiblingIndex()) {
			MouseOverButton();
		}
	}

	public void OnPointerExit (PointerEventData eventData) {
		// This runs even for a locked button, restoring its selected or normal look.
		TheWheelController.MouseOver = -1;

		if(TheWheelController.CurrSelected == transform.GetSiblingIndex()) {
			SelectedButton();
		} else {
			NormalButton();
		}
	}

	private float timeLastClicked = -1;

	public void OnPointerClick (PointerEventData eventData) {

		if(TheWheelController.IsRotating || TheWheelController.IsSwapping) {
			return;
		}	

		if(eventData.button == PointerEventData.InputButton.Left) {	
			if(TheWheelController.CurrSelected != transform.GetSiblingIndex()) {
				SelectButton(true, null);
			} else {
				// timeLastClicked changes only on a single click. A further click inside the
				// window after a double click therefore also counts as a double click.
				if(Time.time - timeLastClicked <= Consts.DOUBLE_CLICK_TIME) {
					//double click
					Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL, () => {
						DoubleClick();
					});
				} else {
					timeLastClicked = Time.time;
					Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);
				}
			}
		}
	}

	private void DoubleClick() {
		// Only the teleporter panel reacts, and only when its lock reason is UNLOCKED.
		if(TheWheelController.CurrSelected == (int)Framework.SHIP_PANELS.TELEPORTER && Globals.ShipTeleporter.TeleportLockReason == Consts.TELEPORTER.LOCK_REASONS.UNLOCKED) {
			Globals.ShipTeleporter.TeleportButton.TeleportButtonPress(true);
		}
	}

	public void MouseOverButton () {
		GradientImage.material = Globals.GUIController.MatGradientUIWheel;
		TheText.color = Globals.GUIController.OrangeLightColor;
	}

	public void NormalButton () {
		GradientImage.material = Globals.GUIController.MatGradientUIWheelDark;
		TheText.color = Globals.GUIController.OrangeDarkColor;
	}

	private void SelectedButton() {
		GradientImage.material = Globals.GUIController.MatGradientUIWheelLight;
		TheText.color = Globals.GUIController.OrangeLightColor;
	}

	public void ClearEffect() {
		TheText.GetComponent<ImagePulse>().StopEffect();
	}

	public void SetEffect() {
		TheText.GetComponent<ImagePulse>().StartEffect (1.5f, true, Globals.GUIController.OrangeDarkColor, Globals.GUIController.OrangeLightColor);
	}

	public void SelectButton(bool animate, System.Action callback) {

		if(buttonLocked) {
			Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);
			// Any stage other than 0, 1 or 2 leaves msg empty, and the modal still opens with that
			// empty text.
			string msg = "";

			switch(Globals.DataStoreGeneral.TutorialStage) {
				case 0:
					// Teleport to moon/planet
					if(transform.GetSiblingIndex() == (int)Framework.SHIP_PANELS.INVENTORY) {
						// Inventory
						msg = "Let's teleport to Metis first.";
                    } else {
						msg = "Let's teleport down to the planet first.";
                    }
				break;

				case 1:
					msg = "Not yet, let's head to the teleporter for now.";
                break;

				case 2:
					msg = "Press the <b>'Build'</b> button on the right to build the Mining Upgrade.";
                break;
			}

			Globals.GUIController.DisplayModalInfo(
				msg, 
				new string[] {"OK"}, 
				new System.Action[] {() => { return; }}
			);
			return;
		}

		// A value of -1 means nothing is selected yet, as on the first call from
		// WheelController.Start.
		if(TheWheelController.CurrSelected != -1) {
			transform.parent.GetChild(TheWheelController.CurrSelected).GetComponent<WheelButton>().NormalButton();
		}
		ClearEffect();

		SelectedButton();

		switch(transform.GetSiblingIndex()) {
			case (int)Framework.SHIP_PANELS.INVENTORY:
				Globals.ShipInventory.ReCalcPanelBackgrounds();
			break;

			case (int)Framework.SHIP_PANELS.NETWORK:
				Globals.ShipNetwork.TabScrollViews[0].SelectItem(Globals.ShipNetwork.TabScrollViews[0].NetworkItemCount - 1);
				StartCoroutine(Globals.DataStorePirateMessages.ScrollMessagesToBottom());
				Globals.ShipNetwork.TheBackground.CalcBackground(Globals.ShipTeleporter.SelectedPlanetID, 0);
			break;

			case (int)Framework.SHIP_PANELS.TELEPORTER:
				// Have to re-do to allow for pulsing when moving to a new panel
				Globals.ShipTeleporter.ReCalcPanelBackgrounds();
			break;

			case (int)Framework.SHIP_PANELS.CUSTOMIZE:
				Globals.ShipCustomize.UpdatePanelAlphas();
			break;
		}

		// The animated path sets both flags. RotateTo later clears IsRotating and
		// SwapPanelAnimated clears IsSwapping. The wheel turns to the negative of this button's
		// local z angle.
		if(animate) {
			TheWheelController.IsRotating = true;
			TheWheelController.IsSwapping = true;
			Globals.SoundController.PlaySound(36);
			StartCoroutine(TheWheelController.RotateTo(transform.localEulerAngles.z, callback));
		} else {
			TheWheelController.RotateToNoLerp(transform.localEulerAngles.z);
		}
		
		// SwapPanel must receive the old CurrSelected before the next line overwrites it. The
		// animated swap fades that panel out, so it needs a valid index; the non-animated swap
		// does not use it.
		TheWheelController.SwapPanel(TheWheelController.CurrSelected, transform.GetSiblingIndex(), animate);

		TheWheelController.CurrSelected = transform.GetSiblingIndex();
	}

    /// <summary>
    /// The screen point is projected onto the rectangle's plane and accepted only if that world
    /// point also lies inside the PolygonCollider2D.
    /// </summary>
    public bool IsRaycastLocationValid(Vector2 screenPos, Camera eventCamera) {
        Vector3 outPos = Vector3.zero;
        bool insideRT = RectTransformUtility.ScreenPointToWorldPointInRectangle(TheRectTransform, screenPos, eventCamera, out outPos);
        if (insideRT) {
            insideRT = TheCollider.OverlapPoint(outPos);
        }
        return insideRT;
    }
}
