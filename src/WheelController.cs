/*
 * Turns the panel wheel and swaps the visible ship computer panel. The buttons are the wheel's
 * children, and their sibling indices index both SHIP_PANELS and the panels array. A selection
 * goes through WheelButton.SelectButton, which calls RotateTo or RotateToNoLerp and then SwapPanel
 * here. IsRotating and IsSwapping block key and pad input until the animated rotation and the fade
 * have both finished.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class WheelController : MonoBehaviour {

	public GameObject fader;
	public GameObject[] panels;
	public bool IsRotating = false;
	public bool IsSwapping = false;
	/// <summary>
	/// Holds the sibling index of the selected button; it is -1 until Start makes the first
	/// selection.
	/// </summary>
	public int CurrSelected = -1;
	/// <summary>
	/// Holds the sibling index of the hovered button, or -1 when none; WheelButton writes it.
	/// </summary>
	public int MouseOver = -1;

	private const float FADE_SPEED = 2f;

	WaitForEndOfFrame wfeof = new WaitForEndOfFrame();

	private void Start () {
		int startOn;
		if(Globals.DataStoreGeneral.NewGame) {
			startOn = (int)Framework.SHIP_PANELS.TELEPORTER;
		} else {
			startOn = (int)Framework.SHIP_PANELS.TELEPORTER;
		}

		// The first selection is made without animation, so the starting from index of -1 is never
		// faded.
		transform.GetChild(startOn).GetComponent<WheelButton>().SelectButton(false, null);
	}

	public void SelectPanel(int panel, bool animate, System.Action callback) {

		// Re-selecting the current panel only runs the callback, at once.
		if(panel == CurrSelected) {
			if(callback != null) {
				callback();
			}

			return;
		}
		
		transform.GetChild(panel).GetComponent<WheelButton>().SelectButton(animate, callback);
		
		// An animated select keeps the flags that it set until its rotation and fade end, so no
		// other select starts over them; one without animation has already ended.
		if(!animate) {
			IsRotating = false;
			IsSwapping = false;
		}
	}

	private void Update () {

		// The wheel takes no input while paused, while a modal is open, or while the ship computer
		// screen is disabled.
		if(Time.timeScale == 0)
			return;
		
		if(Globals.GUIController.IsModalOpen() ||
			Globals.ShipComputer.ScreenDisable.activeInHierarchy) {
			return;
		}

		if(!IsRotating && !IsSwapping) {
			int buttonToSelect = -1;

			if(Input.GetKeyDown(KeyCode.T)) {
				buttonToSelect = (int)Framework.SHIP_PANELS.TELEPORTER;
			}
			if(Input.GetKeyDown(KeyCode.B)) {
				buttonToSelect = (int)Framework.SHIP_PANELS.INVENTORY;
			}
			if(Input.GetKeyDown(KeyCode.M)) {
				buttonToSelect = (int)Framework.SHIP_PANELS.NETWORK;
			}
			if(Input.GetKeyDown(KeyCode.C)) {
				buttonToSelect = (int)Framework.SHIP_PANELS.CUSTOMIZE;
			}

			// Checks run in order, so a later match in the same frame overrides an earlier one.
			// D-pad 3 steps forward and wraps from CUSTOMIZE to TELEPORTER; D-pad 2 steps back and
			// wraps the other way.
			if (Globals.GUIController.InputNavUI_GetController(Consts.CONTROLLERS.BUTTONS_UI.DPAD, 3)) {
				buttonToSelect = CurrSelected + 1;
				if(buttonToSelect > (int)Framework.SHIP_PANELS.CUSTOMIZE) {
					buttonToSelect = (int)Framework.SHIP_PANELS.TELEPORTER;
				}
			}

			if (Globals.GUIController.InputNavUI_GetController(Consts.CONTROLLERS.BUTTONS_UI.DPAD, 2)) {
				buttonToSelect = CurrSelected - 1;
				if(buttonToSelect < (int)Framework.SHIP_PANELS.TELEPORTER) {
					buttonToSelect = (int)Framework.SHIP_PANELS.CUSTOMIZE;
				}
			}

			// D-pad 1 jumps forward two places if that stays within CUSTOMIZE; otherwise it jumps
			// back two.
			if (Globals.GUIController.InputNavUI_GetController(Consts.CONTROLLERS.BUTTONS_UI.DPAD, 1)) {
				buttonToSelect = CurrSelected + 2;
				if(buttonToSelect > (int)Framework.SHIP_PANELS.CUSTOMIZE) {
					buttonToSelect = CurrSelected - 2;
				}
			}

			if(buttonToSelect != -1) {
				if(CurrSelected != buttonToSelect ) {
					transform.GetChild(buttonToSelect).GetComponent<WheelButton>().SelectButton(true, null);
				}
			}
		}
	}
	
	public IEnumerator RotateTo(float targetAngle, System.Action callback) {

		Quaternion fromRot = transform.rotation;
		Quaternion toRot = Quaternion.Euler(new Vector3(0, 0, -1 * targetAngle));

		// t grows by twice the scaled frame time, so the turn takes about half a second; at 60 fps
		// that is 30 frames.
		for( float t = 0; t < 1; t += Time.deltaTime * 2) {
			transform.rotation = Quaternion.Lerp( fromRot, toRot, t ) ;
			SetLockRot();
			yield return null;
		}
		// Ensure that we end exactly at the target rotation in case we finish slightly early.
		transform.rotation = toRot;

		// Only IsRotating is cleared here; IsSwapping stays set until the panel fade ends.
		IsRotating = false;

		if(Globals.DataStoreGeneral.TutorialWasShown) {
			// Message Screen
			if (CurrSelected == (int)Framework.SHIP_PANELS.NETWORK && 
				!Globals.DataStoreGeneral.TutorialFirstMessageScreen) {
				Globals.DataStoreGeneral.TutorialFirstMessageScreen = true;
				Globals.GUIController.DisplayModalInfo(
					"I'll <b>log</b> everything myself and the pirate says here.", 
					new string[] {"OK"}, 
					new System.Action[] {() => { return; }}
				);
			}
		}

		// Tutorial_WillBonusMessage
		if (CurrSelected == (int)Framework.SHIP_PANELS.TELEPORTER && 
			Globals.DataStoreGeneral.TutorialStage == 3) {
			// Reaching the teleporter at tutorial stage 3 moves to stage 4 and shows the
			// full-screen tutorial dialogue. It then issues the follow-up message with the key
			// text for the stat window.
			Globals.DataStoreGeneral.TutorialStage++;

			string statKey = Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().GetActivityDesc(Consts.KEY_BINDINGS.KEY_STAT_WINDOW);

			Globals.GUIController.DisplayPanelArgs(Consts.GUI_PANELS.MSG_DIALOGUE, Consts.UI_INFO.GAME_MSGS.AI_FULL_SCREEN.TYPES.TUTORIAL_04, Globals.DataStoreStats.GetStatKey());

			// Turn on Map replies
			Globals.DataStorePirateMessages.IssueMsg(Consts.UI_INFO.GAME_MSGS.MSG.TUTORIAL_04_AI, false, true, statKey);
		}


		// The callback runs after the rotation, not after the panel fade.
		if(callback != null) {
			callback();
		}		
	}

	/// <summary>
	/// Each lock icon gets the negative of the wheel's z angle plus a fixed offset for its button
	/// (0, +90, -180, -90), which cancels the wheel's turn.
	/// </summary>
	private void SetLockRot() {
		transform.GetChild((int)Framework.SHIP_PANELS.TELEPORTER).GetComponent<WheelButton>().TheButtonLock.transform.localEulerAngles = new Vector3(0,0,-transform.eulerAngles.z);
		transform.GetChild((int)Framework.SHIP_PANELS.INVENTORY).GetComponent<WheelButton>().TheButtonLock.transform.localEulerAngles = new Vector3(0,0,-transform.eulerAngles.z + 90);
		transform.GetChild((int)Framework.SHIP_PANELS.NETWORK).GetComponent<WheelButton>().TheButtonLock.transform.localEulerAngles = new Vector3(0,0,-transform.eulerAngles.z - 180);
		transform.GetChild((int)Framework.SHIP_PANELS.CUSTOMIZE).GetComponent<WheelButton>().TheButtonLock.transform.localEulerAngles = new Vector3(0,0,-transform.eulerAngles.z - 90);
	}

	public void RotateToNoLerp(float targetAngle) {
		transform.rotation = Quaternion.Euler(new Vector3(0, 0, -1 * targetAngle));
		SetLockRot();
	}

	public void SwapPanel(int from, int to, bool animate) {
		if(animate) {
			StartCoroutine(SwapPanelAnimated(from, to));
		} else {
			for(int x = 0; x < panels.Length; x++) {
				if(x == to) {
					ActivatePanel(x, true);
				} else {
					ActivatePanel(x, false);
				}
			}
		}
		// This runs on every swap, animated or not.
		Globals.ShipInventory.StopRelicSound();
	}

	/// <summary>
	/// With doAlpha false, only input blocking and the panel script change, and the fade loop
	/// handles the alpha. The switch enables a panel's controlling script only while that panel is
	/// active.
	/// </summary>
	void ActivatePanel(int p, bool act, bool doAlpha) {
		if(act) {
			if(doAlpha)
				panels[p].GetComponent<CanvasGroup>().alpha = 1;
			panels[p].GetComponent<CanvasGroup>().blocksRaycasts = true;
		} else {
			if(doAlpha)
				panels[p].GetComponent<CanvasGroup>().alpha = 0;
			panels[p].GetComponent<CanvasGroup>().blocksRaycasts = false;
		}
		switch(p) {
			case (int)Framework.SHIP_PANELS.INVENTORY:
				Globals.ShipInventory.enabled = act;
			break;
			case (int)Framework.SHIP_PANELS.NETWORK:
				Globals.ShipNetwork.enabled = act;
			break;
			case (int)Framework.SHIP_PANELS.TELEPORTER:
				Globals.ShipTeleporter.enabled = act;
			break;
			case (int)Framework.SHIP_PANELS.CUSTOMIZE:
				Globals.ShipCustomize.enabled = act;
			break;
		}
	}

	void ActivatePanel(int p, bool act) {
		ActivatePanel(p, act, true);
	}

	/// <summary>
	/// Fades the old panel and the dissolve value from 1 to 0, then the new panel from 0 to 1. At
	/// FADE_SPEED 2, each half takes about half a second of scaled time. Exact end values are set
	/// after each loop, because the last step can stop short of 0 or 1.
	/// </summary>
	private IEnumerator SwapPanelAnimated(int from, int to) {
		Material myMat = fader.GetComponent<Image>().material;
		fader.SetActive(true);
		
		float i; // A counter to hold our alpha percentage

		// The old panel stops taking input, and its script is disabled, before the fade starts.
		ActivatePanel(from, false, false);

		// Fade Out
		for(i = 1; i >= 0; i-=FADE_SPEED * Time.deltaTime) {
			myMat.SetFloat("_DissolvePercentage", i);
			panels[from].GetComponent<CanvasGroup>().alpha = i;
			yield return wfeof;
		}

		myMat.SetFloat("_DissolvePercentage", 0f);
		panels[from].GetComponent<CanvasGroup>().alpha = 0f;


		for(i = 0; i <= 1; i+=FADE_SPEED * Time.deltaTime) {
			myMat.SetFloat("_DissolvePercentage", i);
			panels[to].GetComponent<CanvasGroup>().alpha = i;
			yield return wfeof;
		}

		myMat.SetFloat("_DissolvePercentage", 1f);
		panels[to].GetComponent<CanvasGroup>().alpha = 1;

		ActivatePanel(to, true, true);

		IsSwapping = false;
		fader.SetActive(false);

		// Hover styling waited during the swap, so a button still under the pointer gets its hover
		// look now.
		if(MouseOver != -1 && CurrSelected != MouseOver) {
			transform.GetChild(MouseOver).GetComponent<WheelButton>().MouseOverButton();
		}
	}
}
