/*
 * Runs a modal key-binding settings window in which each row of KeyItemsContainer edits one entry
 * of GUIController.SettingsKeyBindings, with a keyboard/mouse value and a controller button plus
 * optional modifier. OpenWindow copies the stored bindings and controller settings into the rows
 * and widgets; row edits then stay on the widgets until SaveKeys2 checks them for duplicates and
 * writes them to the bindings array, the database and the settings. Update drives keyboard and
 * controller navigation through TabOrder and a tab-group state machine. DisablePanel stops Update
 * while a modal or sub-panel is open, and the modal callbacks call EnablePanel to restore it.
 * Cancel restores the four controller toggles captured at open, because their change handlers
 * write the settings live.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using static Consts;
using System.Collections;
using TMPro;


////////
//
//	KeyBindings
//
////////

public class KeyBindings : MonoBehaviour
{
	//////
	//	external settings
	//////

	public KeyBindingsButton[]	KeyBindingsButtons;					// set in prefab
	/// <summary>
	/// Overlay turned on by DisablePanel and off by EnablePanel, together with this component's
	/// enabled flag.
	/// </summary>
	public GameObject			PanelDisable;						// set in prefab
	public GameObject			KeyItemsContainer;					// set in prefab
	public GameObject			SelectedKeyOverlay;					// set in prefab
	public Scrollbar			TheScrollbar;						// set in prefab
	/// <summary>
	/// Covers the controller settings whenever the controller is unplugged or switched off;
	/// ControllerPluginSetup and OnChangeControllerEnabled both drive it.
	/// </summary>
	public GameObject			ControllerDisablePanel;				// set in prefab
	/// <summary>
	/// Active only while no controller is plugged in; while it is on, ChangeTabIndex steers focus
	/// away from the controller items in TabOrder.
	/// </summary>
	public GameObject			ControllerDisablePanel2;			// set in prefab
	/// <summary>
	/// Active while a controller is plugged in but switched off; TabOrder[1] stays reachable in
	/// that state and the other controller items are skipped.
	/// </summary>
	public GameObject			ControllerDisablePanel3;			// set in prefab
	public TextMeshProUGUI		TheTitleController;					// set in prefab
	public Toggle				ControllerEnabled;					// set in prefab
	public Toggle				ControllerHideCursor;				// set in prefab
	public Toggle				ControllerAutoAimEnemies;			// set in prefab
	public Toggle				ControllerAutoAimSomethings;		// set in prefab
	public Slider				ControllerDeadZoneLSH;				// set in prefab
	public Slider				ControllerDeadZoneLSV;				// set in prefab
	public Slider				ControllerDeadZoneRSH;				// set in prefab
	public Slider				ControllerDeadZoneRSV;				// set in prefab
	public Slider				ControllerDeadZoneLT;				// set in prefab
	public Slider				ControllerDeadZoneRT;				// set in prefab
	public TextMeshProUGUI		TheHelpText;						// set in prefab
	/// <summary>
	/// Focus cycle for Tab, LT and RT. Entries are of three kinds, told apart by their components:
	/// a KeyBindingsButton, the ScrollRect holding the key rows, or any other control such as a
	/// toggle or slider.
	/// </summary>
	public GameObject[]			TabOrder;							// set in prefab
	public ControllerButtonImg[]ControllerButtonImgs;				// set in prefab


	//////
	//	external data
	//////

	public int					CurrTabGroup;
	/// <summary>
	/// Set to -1 by GetBindKey just before the bind panel is shown; it is public so other code can
	/// read and change it.
	/// </summary>
	public int					WaitForButtonUp;


	//////
	//	internal settings
	//////

	public static class TAB_GROUPS
	{
		/// <summary>
		/// Values of CurrTabGroup. ITEMS covers the toggles and sliders. These values are not the
		/// BUTTONS indices, so the Update switch maps each group to its own button, for example
		/// BIND 2 to KeyBindingsButtons[0].
		/// </summary>
		public const int		KEYS			= 0;
		public const int		ITEMS			= 1;
		public const int		BIND			= 2;
		public const int		UNBIND			= 3;
		public const int		RESET			= 4;
		public const int		OK				= 5;
		public const int		CANCEL			= 6;
	}

	/// <summary>
	/// Indices into KeyBindingsButtons and the values held by selectedButton, which
	/// ButtonActionInternal dispatches on.
	/// </summary>
	public static class BUTTONS
	{
		public const int		BIND			= 0;
		public const int		UNBIND			= 1;
		public const int		RESET			= 2;
		public const int		OK				= 3;
		public const int		CANCEL			= 4;
		public const int		CLOSE			= 5;
		public const int		TWIN_STICK		= 6;
	}

	/// <summary>
	/// Both the Page Up/Page Down step and the window size passed to GridScrollIntoView.
	/// </summary>
	const int NUM_ROWS_VISIBLE = 6;


	//////
	//	internal data
	//////

	int							TabOrderIdx = -1;
	/// <summary>
	/// Child index in KeyItemsContainer of the current row; it is also the index into
	/// SettingsKeyBindings, so the child order must match the binding ids.
	/// </summary>
	public int					SelectedKey = -1;
	/// <summary>
	/// -1 means no action button is selected; OpenWindow resets it and unselects the previous
	/// button unless that was CLOSE or TWIN_STICK.
	/// </summary>
	public int					selectedButton = -1;

	/// <summary>
	/// Auto-repeat state: Update resets all three on any new key press, and AutoRepeatDelay reads
	/// and advances them.
	/// </summary>
	float						keyDownStartTime = -1;
	float						autoRepeatLastTime = -1;
	bool						autoRepeatDoneOne = false;

	/// <summary>
	/// Realtime wait, so ButtonActionInternal still resumes while Time.timeScale is zero.
	/// </summary>
	WaitForSecondsRealtime					WFSR;
	/// <summary>
	/// Values captured at the end of OpenWindow that CloseWindow(true) writes back, undoing any
	/// live toggle changes.
	/// </summary>
	bool									origControllerEnabled;
	bool									origControllerHideCursor;
	bool									origControllerAutoAimEnemies;
	bool									origControllerAutoAimSomethings;


	//////
	//	class ControllerButtonImg
	//////
	[System.Serializable]
	public class ControllerButtonImg
	{
		/// <summary>
		/// Serializable so that the sprite arrays can be edited in the inspector through
		/// ControllerButtonImgs.
		/// </summary>
		public Sprite[]			TheImage;
	}

	private void Awake()
	{
		// Built once from the length of the click sound, so each button action waits for its click
		// to finish before it runs.
		WFSR = new WaitForSecondsRealtime(Globals.SoundController.GetLength((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL));
	}

	
	//////
	//	GetActivityDesc()
	//////
	public string GetActivityDesc(int key)
	{
		// Picks one of three descriptions for binding key and wraps it in a TextMeshPro no-break
		// tag so it stays on one line.
		string		ret = "";
		// The controller form is used only while a controller is active, and then only if the
		// binding has a controller button or no key code at all; a key-only binding still shows
		// its key.
		if ((Globals.DataStoreGeneral.IsControllerActive()) && (Globals.GUIController.SettingsKeyBindings[key].ControllerButton != -1 || (Globals.GUIController.SettingsKeyBindings[key].KeyCode == KeyCode.None)))
		{
			// Arguments go as (button, modifier); an unbound controller button gives the unbound
			// text.
			ret = GetDescController(Globals.GUIController.SettingsKeyBindings[key].ControllerButton, Globals.GUIController.SettingsKeyBindings[key].ControllerButtonMod);
		}
		else if (Globals.GUIController.SettingsKeyBindings[key].KeyCode == KeyCode.None)
		{
			// A binding with no key code is treated as a mouse binding when the controller path is
			// not taken.
			ret = GetDescMouse(Globals.GUIController.SettingsKeyBindings[key].MouseButton);
		}
		else
		{
			// Default extended form, for example "'Space' key" unless a translation exists.
			ret = GetDescKey(Globals.GUIController.SettingsKeyBindings[key].KeyCode);
		}

		ret = "<nobr>"  + ret + "</nobr>";

		return ret;
	}


	//////
	//	GetDescController()
	//////
	public string GetDescController(int button, int buttonMod)
	{
		// Builds sprite rich-text from format strings: the modifier sprite first, if any, then the
		// button sprite.
		string			ret = "";
		int				offset = 0;

		// -1 marks no button; the modifier is then ignored.
		if (button == -1)
		{
			ret = Consts.KEY_BINDINGS.UNBOUND;
		}
		else
		{
			// For the XBOX controller type every sprite index is shifted by one constant, so both
			// the modifier and the button use the same offset.
			if (Globals.DataStoreGeneral.ControllerType == Consts.CONTROLLERS.TYPES.XBOX)
			{
				offset = Consts.CONTROLLERS.MSG_SPRITES.PS4_SPRITE_OFFSET;
			}
			if (buttonMod != -1)
			{
				// With a modifier the result is two sprites concatenated, for example modifier 4
				// and button 2 give DESC_MOD(4) followed by DESC(2), before any offset.
				ret = string.Format(Consts.CONTROLLERS.MSG_SPRITES.DESC_MOD, buttonMod + offset);
			}
			ret += string.Format(Consts.CONTROLLERS.MSG_SPRITES.DESC, button + offset);
		}

		return ret;
	}

	
	//////
	//	GetDescMouse()
	//////
	public string GetDescMouse(int m, bool extend = true)
	{
		// Two wordings: extend gives sentence text for messages, and the short form gives
		// title-case labels that count mouse buttons from 1.
		string		ret;

		// The unbound check comes before both switches, so the unbound value never reaches the
		// mouse-button text.
		if (m == KeyBindingsKeyButton.MOUSE.UNBOUND)
		{
			ret = Consts.KEY_BINDINGS.UNBOUND;
		}
		else if (extend)
		{
			switch(m)
			{
				case -2: ret = "mouse wheel"; break;
				case -1: ret = "mouse"; break;
				case 0: ret = "left mouse button"; break;
				case 1: ret = "right mouse button"; break;
				case 2: ret = "middle mouse button"; break;
				// Example: m = 3 gives "mouse button 3" here but "Mouse Button 4" in the short
				// form.
				default: ret = $"mouse button {m}"; break;
			}
		}
		else
		{
			switch(m)
			{
				case -2: ret = "Mouse Wheel"; break;
				case -1: ret = "Mouse"; break;
				case 0: ret = "Mouse Left"; break;
				case 1: ret = "Mouse Right"; break;
				case 2: ret = "Mouse Middle"; break;
				default: ret = $"Mouse Button {m+1}"; break;
			}
		}

		return ret;
	}

	
	//////
	//	GetDescKey()
	//////
	public string GetDescKey(KeyCode k, bool extend = true)
	{
		// Turns a Unity KeyCode into display text, using DataStoreGeneral.KeyCodeTranslate when it
		// has an entry for the enum name.
		string		ret;

		if (k == KeyCode.None)
		{
			ret = Consts.KEY_BINDINGS.UNBOUND;
		}
		else
		{
			// The enum name is the lookup key, for example KeyCode.LeftShift becomes "LeftShift"
			// before translation.
			ret = k.ToString();
			if (Globals.DataStoreGeneral.KeyCodeTranslate.ContainsKey(ret))
			{
				ret = Globals.DataStoreGeneral.KeyCodeTranslate[ret];
			}
			if (extend)
			{
				// Extended form for messages, for example "'A' key"; SaveKeys2 passes false to get
				// the bare name.
				ret = "'" + ret + "' key";
			}
		}

		return ret;
	}
	

	//////
	//	OnEnable()
	//////
	private void OnEnable()
	{
		// Reactivating the object clears any disabled state left by DisablePanel, so Update runs
		// again.
		EnablePanel();
	}


	//////
	//	Update()
	//////
	public void Update()
	{
		//////
		//	cancel
		//////
		if ((Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Escape)) || (Globals.GUIController.InputNavUI_GetControllerCancelUpDown()))
		{
			// Escape or controller cancel behaves like Cancel and restores the toggle values
			// captured at open.
			CloseWindow(true);
		}


		//////
		//	allow checkboxes to be toggled
		//////
		Globals.GUIController.InputNavUI_CheckBoxToggleChk(TabOrder[TabOrderIdx]);


		//////
		//	pressed either tab key
		//////
		if ((Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Tab)) || (Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.LT)) || (Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.RT)) || ((CurrTabGroup != KeyBindings.TAB_GROUPS.KEYS) && (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.DownArrow) || Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.UpArrow))))
		{
			// Shift, Up Arrow or LT move focus backwards; everything else that reached here moves
			// forwards. Up/Down take part only outside the KEYS group, because inside it they move
			// between rows.
			if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.UpArrow) || Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.LT))
			{
				ChangeTabIndex(-1);
			}
			else
			{
				ChangeTabIndex(1);
			}
		}


		//////
		//	any key pressed?
		//////
		if (Globals.GUIController.InputNavUI_AnyKeyDown())
		{
			// A fresh press restarts the auto-repeat timers so that the first AutoRepeatDelay call
			// succeeds at once.
			keyDownStartTime = Time.unscaledTime;
			autoRepeatLastTime = Time.unscaledTime;
			autoRepeatDoneOne = false;
		}


		//////
		//	key chg group is active?
		//	Looking for up/down, either do a check for all keys, or count them.  if we don't count, pressing arrow key and clicking on a key causes
		//		both to happen.  we count any other key as one key too to not let that happen. Fancy UI issue that would be annoying if allowed
		//////
		var		isAnyButtonDown = 0;
		// The raw keys are read only when Input.anyKey is set; the navigation-layer arrow checks
		// below are added every frame.
		if (Input.anyKey)
		{
			isAnyButtonDown += (Input.GetKey(KeyCode.DownArrow) ? (1) : (0));
			isAnyButtonDown += (Input.GetKey(KeyCode.S) ? (1) : (0));
			isAnyButtonDown += (Input.GetKey(KeyCode.UpArrow) ? (1) : (0));
			isAnyButtonDown += (Input.GetKey(KeyCode.W) ? (1) : (0));
			isAnyButtonDown += (Input.GetKey(KeyCode.Home) ? (1) : (0));
			isAnyButtonDown += (Input.GetKey(KeyCode.End) ? (1) : (0));
			isAnyButtonDown += (Input.GetKey(KeyCode.PageDown) ? (1) : (0));
			isAnyButtonDown += (Input.GetKey(KeyCode.PageUp) ? (1) : (0));
		}
		isAnyButtonDown += Globals.GUIController.InputNavUI_GetKey(KeyCode.LeftArrow, true) ? (1) : (0);
		isAnyButtonDown += Globals.GUIController.InputNavUI_GetKey(KeyCode.RightArrow, true) ? (1) : (0);
		isAnyButtonDown += Globals.GUIController.InputNavUI_GetKey(KeyCode.UpArrow, true) ? (1) : (0);
		isAnyButtonDown += Globals.GUIController.InputNavUI_GetKey(KeyCode.DownArrow, true) ? (1) : (0);


		//////
		//	do the current TabGroup
		//////
		switch(CurrTabGroup)
		{
			// Row navigation; each move clicks the target row's KeyBindingsKeyButton and then
			// scrolls using SelectedKey.
			case TAB_GROUPS.KEYS:
				{
					//////
					// mouse or keys clicked for the key?
					//////
					if (Globals.GUIController.KeyBoardMouseClick(true))
					{
						//////
						//	go directly into get bind (without going to bind button)
						//////
						DisablePanel();
						// A click on a row opens the bind panel at once with the panel disabled,
						// skipping the Bind button.
						GetBindKey(SelectedKey);
					}


					//////
					// key/controller?
					//////
					if (isAnyButtonDown == 1)
					{
						//////
						//	down arrow or RBD
						//////
						if ((Globals.GUIController.InputNavUI_GetKey(KeyCode.DownArrow)) && (AutoRepeatDelay()))
						{
							// The last selectable row is childCount - 2, so the final child of the
							// container is never reached from here; for example, with 20 children
							// the rows run from 0 to 18.
							if (SelectedKey < KeyItemsContainer.transform.childCount - 2)
							{
								KeyItemsContainer.transform.GetChild(SelectedKey + 1).GetComponent<KeyBindingsKeyButton>().ClickButton();
								// Direction 1 keeps a row that moved down visible at the bottom of
								// the window; 0 is used for upward moves.
								ScrollItemIntoView(1);
							}
						}


						//////
						//	up arrow or LBD
						//////
						if ((Globals.GUIController.InputNavUI_GetKey(KeyCode.UpArrow)) && (AutoRepeatDelay()))
						{
							// Row 0 is the top, so Up does nothing there.
							if (SelectedKey != 0)
							{
								KeyItemsContainer.transform.GetChild(SelectedKey - 1).GetComponent<KeyBindingsKeyButton>().ClickButton();
								ScrollItemIntoView(0);
							}
						}


						//////
						//	home or start
						//////
						if (Globals.GUIController.InputNavUI_GetKey(KeyCode.Home))
						{
							// Home jumps to row 0 with no auto-repeat gate, since repeating it
							// would land on the same row.
							KeyItemsContainer.transform.GetChild(0).GetComponent<KeyBindingsKeyButton>().ClickButton();
							ScrollItemIntoView(0);
						}


						//////
						//	end or back
						//////
						if (Globals.GUIController.InputNavUI_GetKey(KeyCode.End))
						{
							// End uses the same childCount - 2 limit as Down.
							KeyItemsContainer.transform.GetChild(KeyItemsContainer.transform.childCount-2).GetComponent<KeyBindingsKeyButton>().ClickButton();
							ScrollItemIntoView(1);
						}


						//////
						//	page down
						//////
						if ((Input.GetKey(KeyCode.PageDown)) && (AutoRepeatDelay()))
						{
							// Clamped jump of NUM_ROWS_VISIBLE rows, for example SelectedKey 15
							// with 20 children gives min(21, 18) = 18.
							var		idx = Mathf.Clamp(SelectedKey + NUM_ROWS_VISIBLE, 0, KeyItemsContainer.transform.childCount - 2);
							KeyItemsContainer.transform.GetChild(idx).GetComponent<KeyBindingsKeyButton>().ClickButton();
							ScrollItemIntoView(1);
						}


						//////
						//	page up
						//////
						if ((Input.GetKey(KeyCode.PageUp)) && (AutoRepeatDelay()))
						{
							// Example: SelectedKey 4 gives Clamp(-2, 0, …) = 0.
							var		idx = Mathf.Clamp(SelectedKey - NUM_ROWS_VISIBLE, 0, KeyItemsContainer.transform.childCount - 2);
							KeyItemsContainer.transform.GetChild(idx).GetComponent<KeyBindingsKeyButton>().ClickButton();
							ScrollItemIntoView(0);
						}
					}
				}
				break;

			// In the button groups a keyboard or mouse confirm clicks the matching button, which
			// goes through ButtonAction and its click-sound delay.
			case TAB_GROUPS.BIND:
				{
					if (Globals.GUIController.KeyBoardMouseClick())
					{
						KeyBindingsButtons[BUTTONS.BIND].ClickButton();
					}
				}
				break;

			case TAB_GROUPS.UNBIND:
				{
					if (Globals.GUIController.KeyBoardMouseClick())
					{
						KeyBindingsButtons[BUTTONS.UNBIND].ClickButton();
					}
				}
				break;

			case TAB_GROUPS.RESET:
				{
					if (Globals.GUIController.KeyBoardMouseClick())
					{
						KeyBindingsButtons[BUTTONS.RESET].ClickButton();
					}
				}
				break;

			case TAB_GROUPS.OK:
				{
					if (Globals.GUIController.KeyBoardMouseClick())
					{
						KeyBindingsButtons[BUTTONS.OK].ClickButton();
					}
				}
				break;

			case TAB_GROUPS.CANCEL:
				{
					if (Globals.GUIController.KeyBoardMouseClick())
					{
						KeyBindingsButtons[BUTTONS.CANCEL].ClickButton();
					}
				}
				break;
		}


		//////
		//	pressed the controller bind button?
		//////
		if (Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.X))
		{
			// Controller shortcuts work in every tab group. Each one disables the panel first, so
			// Update stops until a modal callback or sub-panel enables it again.
			DisablePanel();
			GetBindKey(SelectedKey);
		}


		//////
		//	pressed the controller unbind button?
		//////
		if (Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.Y))
		{
			DisablePanel();
			UnBindKey(SelectedKey);
		}


		//////
		//	pressed the controller reset button?
		//////
		if (Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.BACK))
		{
			DisablePanel();
			ResetKeys();
		}


		//////
		//	pressed the controller twin stick button?
		//////
		if (Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.EXTRA))
		{
			DisablePanel();
			// Runs the twin-stick preset directly, without the ButtonAction delay.
			SetTwinStick();
		}

		//////
		//	pressed the controller ok button?
		//////
		if (Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.A))
		{
			DisablePanel();
			// If validation fails, the error modal's OK calls EnablePanel; on success the window
			// closes.
			SaveKeys();
		}
	}


	//////
	//	ChangeTabIndex()
	//////
	private void ChangeTabIndex(int dir)
	{
		//////
		//	unselect old tab
		//////
		if (TabOrder[TabOrderIdx].GetComponent<KeyBindingsButton>())
		{
			// Leaves the old entry according to its kind: a button unselects itself, the row list
			// drops its highlight, and any other control loses EventSystem focus and the focus
			// rectangle.
			TabOrder[TabOrderIdx].GetComponent<KeyBindingsButton>().UnSelectButton();
		}
		else if (TabOrder[TabOrderIdx].GetComponent<ScrollRect>())
		{
			KeyItemsContainer.transform.GetChild(SelectedKey).GetComponent<KeyBindingsKeyButton>().Highlight(false);
		}
		else
		{
			EventSystem.current.SetSelectedGameObject(null);
			Globals.GUIController.FocusRect.SetActive(false);
		}


		//////
		//	determine direction
		//////
		if (dir == -1)
		{
			// Walks backwards with wrap-around until ControllerSkipThisObject says to stop. That
			// call gets the entry's KeyBindingsButton, which is null for non-button entries.
			bool	loop = true;
			while(loop)
			{
				TabOrderIdx--;
				if (TabOrderIdx < 0)
				{
					TabOrderIdx = TabOrder.Length - 1;
				}

				loop = Globals.GUIController.ControllerSkipThisObject(TabOrder[TabOrderIdx].GetComponent<KeyBindingsButton>());
				if (!loop)
				{
					// Landing on a controller item while its panel is off redirects focus: Panel2
					// sends it to TabOrder[0] and Panel3 to TabOrder[1], the one controller item
					// that stays reachable.
					if ((TabOrder[TabOrderIdx].GetComponent<KeyBindingsButton>() == null) && (TabOrder[TabOrderIdx].GetComponent<ScrollRect>() == null))
					{
						//////
						//	skip the controller buttons when if disabled
						////// 
						if (ControllerDisablePanel2.activeInHierarchy)
						{
							TabOrderIdx = 0;
							loop = false;
						}
						else if (ControllerDisablePanel3.activeInHierarchy)
						{
							TabOrderIdx = 1;
							loop = false;
						}
					}
				}
			}
		}
		else
		{
			bool	loop = true;
			while(loop)
			{
				// Forward walk with the same wrap and skip rules.
				TabOrderIdx++;
				if (TabOrderIdx >= TabOrder.Length)
				{
					TabOrderIdx = 0;
				}

				loop = Globals.GUIController.ControllerSkipThisObject(TabOrder[TabOrderIdx].GetComponent<KeyBindingsButton>());
				if (!loop)
				{
					if ((TabOrder[TabOrderIdx].GetComponent<KeyBindingsButton>() == null) && (TabOrder[TabOrderIdx].GetComponent<ScrollRect>() == null))
					{
						//////
						//	skip the controller buttons when if disabled
						////// 
						if (ControllerDisablePanel2.activeInHierarchy)
						{
							// While Panel2 is active, steps forward past every non-button entry to
							// the next KeyBindingsButton, then asks ControllerSkipThisObject again
							// whether to keep looping.
							do
							{
								TabOrderIdx++;
							} while(TabOrder[TabOrderIdx].GetComponent<KeyBindingsButton>() == null);
							loop = Globals.GUIController.ControllerSkipThisObject(TabOrder[TabOrderIdx].GetComponent<KeyBindingsButton>());
						}
						else if ((ControllerDisablePanel3.activeInHierarchy) && (TabOrderIdx != 1))
						{
							do
							{
								TabOrderIdx++;
							} while(TabOrder[TabOrderIdx].GetComponent<KeyBindingsButton>() == null);
							loop = Globals.GUIController.ControllerSkipThisObject(TabOrder[TabOrderIdx].GetComponent<KeyBindingsButton>());
						}
					}
				}
			}
		}


		//////
		//	select next tab
		//////
		if (TabOrder[TabOrderIdx].GetComponent<KeyBindingsButton>())
		{
			// Clears EventSystem focus so that only the button's own selection state shows.
			// CurrTabGroup is not set for buttons here; ChangeTabGroup is the public setter for
			// that.
			EventSystem.current.SetSelectedGameObject(null);
			TabOrder[TabOrderIdx].GetComponent<KeyBindingsButton>().SelectButton();
		}
		else if (TabOrder[TabOrderIdx].GetComponent<ScrollRect>())
		{
			CurrTabGroup = TAB_GROUPS.KEYS;
			KeyItemsContainer.transform.GetChild(SelectedKey).GetComponent<KeyBindingsKeyButton>().Highlight(true);
		}
		else
		{
			CurrTabGroup = TAB_GROUPS.ITEMS;
			// For the toggles and sliders, focus moves through the EventSystem and FocusItem also
			// records TabOrderIdx.
			FocusItem(TabOrderIdx);
		}
	}

	
	//////
	//	ScrollItemIntoView()
	//////
	private void ScrollItemIntoView(int dir)
	{
		// Gives GridScrollIntoView the current row, the container rect and the layout spacing and
		// top padding, so it can work out the row positions within the visible window.
		Globals.GUIController.GridScrollIntoView(dir,
					KeyItemsContainer.transform.GetChild(SelectedKey).GetComponent<RectTransform>(),
					KeyItemsContainer.GetComponent<RectTransform>(),
					KeyItemsContainer.GetComponent<VerticalLayoutGroup>().spacing,
					KeyItemsContainer.GetComponent<VerticalLayoutGroup>().padding.top,
					NUM_ROWS_VISIBLE);
	}

	
	//////
	//	AutoRepeatDelay()
	//////
	private bool AutoRepeatDelay()
	{
		// True on the first call after a press; after that it is true only once the key has been
		// held longer than KEYBOARD_AUTO_REPEAT_DELAY and more than KEYBOARD_AUTO_REPEAT_SPEED has
		// passed since the last success. With delay 0.5 and speed 0.1, a press at t=0 fires at 0,
		// then after 0.5, then about every 0.1.
		var		retVal = ((!autoRepeatDoneOne) || ((autoRepeatDoneOne) && ((Time.unscaledTime - keyDownStartTime > Consts.UI.KEYBOARD_AUTO_REPEAT_DELAY) && ((Time.unscaledTime - autoRepeatLastTime > Consts.UI.KEYBOARD_AUTO_REPEAT_SPEED)))));

		if (retVal)
		{
			autoRepeatDoneOne = true;
			// Each success consumes the interval, so several callers in one frame cannot all
			// succeed.
			autoRepeatLastTime = Time.unscaledTime;
		}

		return retVal;
	}

	
	//////
	//	navigate windows methods
	//////
	private void CloseWindow(bool reset)
	{
		// Re-enables the parent settings panel, hides this window and removes
		// ControllerPluginSetup from the controller callbacks that OpenWindow added.
		Globals.GUIController._Settings.EnablePanel();
		gameObject.SetActive(false);
		Globals.GUIController.ModalHide();
		Globals.GUIController.PanelClosed();
		Globals.GUIController.ControllerPluginDelegate(ControllerPluginSetup, false);

		// reset is true for cancel and close; only the four live-written toggles are restored,
		// because the dead-zone sliders are written only by SaveKeys2.
		if (reset)
		{
			Globals.DataStoreGeneral.Settings.ControllerEnabled = origControllerEnabled;
			Globals.DataStoreGeneral.Settings.ControllerHideCursor = origControllerHideCursor;
			Globals.DataStoreGeneral.Settings.ControllerAutoAimEnemies = origControllerAutoAimEnemies;
			Globals.DataStoreGeneral.Settings.ControllerAutoAimSomethings = origControllerAutoAimSomethings;
			Globals.GUIController.SetCursorVisible(true);
		}

		Globals.GUIController.SetCursorVisible(true);
	}

	/// <summary>
	/// reopen is true when the window is already shown, as in the reset and twin-stick callbacks,
	/// and then activation, the modal and the delegate registration are skipped, while every widget
	/// is still reloaded from the stored data.
	/// </summary>
	public void OpenWindow(bool reopen)
	{
		if ((selectedButton != -1) && (selectedButton != BUTTONS.CLOSE) && (selectedButton != BUTTONS.TWIN_STICK))
		{
			KeyBindingsButtons[selectedButton].UnSelectButton();
		}
		selectedButton = -1;
		CurrTabGroup = TAB_GROUPS.KEYS;

		// Enables Update and removes the disable overlay, which also ends any DisablePanel from
		// the confirming modal.
		EnablePanel();
		if (!reopen)
		{
			gameObject.SetActive(true);
			Globals.GUIController.ModalShow(gameObject);
			GetComponent<PanelBackground>().CalcBackground();
			// From here until CloseWindow, controller plug changes call ControllerPluginSetup.
			Globals.GUIController.ControllerPluginDelegate(ControllerPluginSetup, true);
		}
		// Selects row 0 as the starting key row.
		KeyItemsContainer.transform.GetChild(0).GetComponent<KeyBindingsKeyButton>().SelectButton();
		// Child i stands for binding i; the child order must match the SettingsKeyBindings
		// indices.
		for(var i=0; i<Globals.GUIController.SettingsKeyBindings.Length; i++)
		{
			//////
			//	keys
			//////
			if ((i != (int)Consts.SETTINGS_KEY_BINDING.IDS.BIND_OK) && (i != (int)Consts.SETTINGS_KEY_BINDING.IDS.BIND_CLOSE) && (i != (int)Consts.SETTINGS_KEY_BINDING.IDS.BIND_CANCEL))
			{
				// A binding holds either a key code or, when that is None, a mouse button.
				if (Globals.GUIController.SettingsKeyBindings[i].KeyCode != KeyCode.None)
				{
					KeyItemsContainer.transform.GetChild(i).GetComponent<KeyBindingsKeyButton>().SetKeyVal(Globals.GUIController.SettingsKeyBindings[i].KeyCode);
				}
				else
				{
					KeyItemsContainer.transform.GetChild(i).GetComponent<KeyBindingsKeyButton>().SetMouseVal(Globals.GUIController.SettingsKeyBindings[i].MouseButton);
				}
			}


			//////
			//	controller buttons
			//////
			if (i == (int)Consts.SETTINGS_KEY_BINDING.IDS.CONTROLLER_VERSION)
			{
				// The CONTROLLER_VERSION row always shows an unbound controller button.
				// SetControllerButtonVal takes (modifier, button).
				KeyItemsContainer.transform.GetChild(i).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, -1);
			}
			else
			{
				KeyItemsContainer.transform.GetChild(i).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(Globals.GUIController.SettingsKeyBindings[i].ControllerButtonMod, Globals.GUIController.SettingsKeyBindings[i].ControllerButton);
			}


			//////
			//	set areas that can't be selected (a grayout of bg overlay color)
			//////
			if (KeyItemsContainer.transform.GetChild(i).GetComponent<KeyBindingsKeyButton>().KeyDisabled)
			{
				KeyItemsContainer.transform.GetChild(i).GetComponent<KeyBindingsKeyButton>().KeyAssignedImage.color = Globals.GUIController.KeyBindingControllerPanelDisabledColor;
			}
			else
			{
				KeyItemsContainer.transform.GetChild(i).GetComponent<KeyBindingsKeyButton>().KeyAssignedImage.color = (Consts.UI_INFO.BACKGROUND_IMG_COLORS.WORLDS_INPUTS[GetComponent<PanelBackground>().GetWorldBackgroundColorIdx()]);
			}


			//////
			//	set controllers that can't be selected (a grayout of bg overlay color)
			//////
			if (KeyItemsContainer.transform.GetChild(i).GetComponent<KeyBindingsKeyButton>().KeyDisabledController)
			{
				KeyItemsContainer.transform.GetChild(i).GetComponent<KeyBindingsKeyButton>().KeyAssignedButtonImage.color = Globals.GUIController.KeyBindingControllerPanelDisabledColor;
			}
			else
			{
				KeyItemsContainer.transform.GetChild(i).GetComponent<KeyBindingsKeyButton>().KeyAssignedButtonImage.color = (Consts.UI_INFO.BACKGROUND_IMG_COLORS.WORLDS_INPUTS[GetComponent<PanelBackground>().GetWorldBackgroundColorIdx()]);
			}
		}
		// Scrolls the list back to the top, to match the selection of row 0.
		KeyItemsContainer.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;

		ControllerEnabled.isOn = Globals.DataStoreGeneral.Settings.ControllerEnabled;
		ControllerHideCursor.isOn = Globals.DataStoreGeneral.Settings.ControllerHideCursor;
		ControllerAutoAimEnemies.isOn = Globals.DataStoreGeneral.Settings.ControllerAutoAimEnemies;
		ControllerAutoAimSomethings.isOn = Globals.DataStoreGeneral.Settings.ControllerAutoAimSomethings;
		// Dead zones are stored as fractions while the sliders show percent, for example 0.15
		// shows as 15; SaveKeys2 divides by 100 again.
		ControllerDeadZoneLSH.GetComponent<SliderSnap>().SetSliderVal(Globals.DataStoreGeneral.Settings.ControllerDeadZoneLSH * 100);
		ControllerDeadZoneLSV.GetComponent<SliderSnap>().SetSliderVal(Globals.DataStoreGeneral.Settings.ControllerDeadZoneLSV * 100);
		ControllerDeadZoneRSH.GetComponent<SliderSnap>().SetSliderVal(Globals.DataStoreGeneral.Settings.ControllerDeadZoneRSH * 100);
		ControllerDeadZoneRSV.GetComponent<SliderSnap>().SetSliderVal(Globals.DataStoreGeneral.Settings.ControllerDeadZoneRSV * 100);
		ControllerDeadZoneLT.GetComponent<SliderSnap>().SetSliderVal(Globals.DataStoreGeneral.Settings.ControllerDeadZoneLT * 100);
		ControllerDeadZoneRT.GetComponent<SliderSnap>().SetSliderVal(Globals.DataStoreGeneral.Settings.ControllerDeadZoneRT * 100);
		// Writes the current controller settings to the SettingsData table, with booleans stored
		// as 1 or 0.
		Globals.DataStoreDB.TableUpdateData(Consts.DB_INFO.Tables.SettingsData, new DataStoreDB.DataFields.SettingsData()
		{
			ControllerEnabled = (Globals.DataStoreGeneral.Settings.ControllerEnabled == true) ? (1) : (0),
			ControllerHideCursor = (Globals.DataStoreGeneral.Settings.ControllerHideCursor == true) ? (1) : (0),
			ControllerDeadZoneLSH = Globals.DataStoreGeneral.Settings.ControllerDeadZoneLSH,
			ControllerDeadZoneLSV = Globals.DataStoreGeneral.Settings.ControllerDeadZoneLSV,
			ControllerDeadZoneRSH = Globals.DataStoreGeneral.Settings.ControllerDeadZoneRSH,
			ControllerDeadZoneRSV = Globals.DataStoreGeneral.Settings.ControllerDeadZoneRSV,
			ControllerDeadZoneLT = Globals.DataStoreGeneral.Settings.ControllerDeadZoneLT,
			ControllerDeadZoneRT = Globals.DataStoreGeneral.Settings.ControllerDeadZoneRT,
			ControllerAutoAimEnemies = (Globals.DataStoreGeneral.Settings.ControllerAutoAimEnemies == true) ? (1) : (0),
			ControllerAutoAimSomethings = (Globals.DataStoreGeneral.Settings.ControllerAutoAimSomethings == true) ? (1) : (0),
		});

		// BUTTONS.BIND is 0, so this focuses TabOrder[0] and sets TabOrderIdx to 0, which gives
		// Update a valid index.
		FocusItem(BUTTONS.BIND);
		Globals.GUIController.FocusRect.SetActive(false);
		// Snapshot taken after the widgets are loaded; CloseWindow(true) writes these values back.
		origControllerEnabled = Globals.DataStoreGeneral.Settings.ControllerEnabled;
		origControllerHideCursor = Globals.DataStoreGeneral.Settings.ControllerHideCursor;
		origControllerAutoAimEnemies = Globals.DataStoreGeneral.Settings.ControllerAutoAimEnemies;
		origControllerAutoAimSomethings = Globals.DataStoreGeneral.Settings.ControllerAutoAimSomethings;
		Globals.GUIController.SetCursorVisible(true);
	}


	//////
	//	ControllerPluginSetup()
	//////
	public void ControllerPluginSetup()
	{
		// Three states: plugged in and enabled clears every cover panel; plugged in and disabled
		// shows Panel and Panel3; unplugged shows Panel and Panel2. In both disabled states an
		// open bind panel is closed.
		if (Globals.DataStoreGeneral.ControllerPluggedIn)
		{
			//////
			//	enable stuff
			//////
			if (ControllerEnabled.isOn)
			{
				ControllerDisablePanel.SetActive(false);
				ControllerDisablePanel2.SetActive(false);
				ControllerDisablePanel3.SetActive(false);
			}
			else
			{
				ControllerDisablePanel.SetActive(true);
				ControllerDisablePanel2.SetActive(false);
				ControllerDisablePanel3.SetActive(true);
				// Closes an open bind panel, since it could otherwise take a controller binding
				// while the controller is off.
				if (Globals.GUIController.IsPanelOpen(GUI_PANELS.KEY_BIND_SET))
				{
					Globals.GUIController._KeyBindSet.GetComponent<KeyBindSet>().CloseWindow();
				}
			}


			//////
			//	fill in controller buttons
			//////
			for(var i=0; i<Globals.GUIController.SettingsKeyBindings.Length; i++)
			{
				// Refreshes every controller column except CONTROLLER_VERSION from the stored
				// bindings, which replaces any unsaved controller edits on the rows.
				if (i != (int)Consts.SETTINGS_KEY_BINDING.IDS.CONTROLLER_VERSION)
				{
					KeyItemsContainer.transform.GetChild(i).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(Globals.GUIController.SettingsKeyBindings[i].ControllerButtonMod, Globals.GUIController.SettingsKeyBindings[i].ControllerButton);
				}
			}
			// TYPE_NAMES is indexed by ControllerType.
			TheTitleController.text = $"Controller ({Consts.CONTROLLERS.TYPE_NAMES[Globals.DataStoreGeneral.ControllerType]})";
		}
		else
		{
			//////
			//	disable stuff
			//////
			ControllerDisablePanel.SetActive(true);
			ControllerDisablePanel2.SetActive(true);
			ControllerDisablePanel3.SetActive(false);
			if (Globals.GUIController.IsPanelOpen(GUI_PANELS.KEY_BIND_SET))
			{
				Globals.GUIController._KeyBindSet.GetComponent<KeyBindSet>().CloseWindow();
			}
		}


		//////
		//	if they're focused on a disabled button, move to the bind button
		//////
		if (ControllerDisablePanel2.activeInHierarchy)
		{
			// If focus sits on a controller item that has just been covered, step back;
			// ChangeTabIndex then redirects it to TabOrder[0] or TabOrder[1].
			if (CurrTabGroup == TAB_GROUPS.ITEMS)
			{
				ChangeTabIndex(-1);
			}
		}
		else if ((ControllerDisablePanel3.activeInHierarchy) && (CurrTabGroup == TAB_GROUPS.ITEMS) && (TabOrderIdx != 1))
		{
			ChangeTabIndex(-1);
		}

		
		//////
		//	setup controller help text
		//////
		if (Globals.DataStoreGeneral.IsControllerActive())
		{
			// Same XBOX sprite offset rule as GetDescController.
			var		offset = 0;
			if (Globals.DataStoreGeneral.ControllerType == Consts.CONTROLLERS.TYPES.XBOX)
			{
				offset = Consts.CONTROLLERS.MSG_SPRITES.PS4_SPRITE_OFFSET;
			}
			TheHelpText.text = $"Change fields with {string.Format(Consts.CONTROLLERS.MSG_SPRITES.DESC, Consts.CONTROLLERS.BUTTON.LT+offset)} & {string.Format(Consts.CONTROLLERS.MSG_SPRITES.DESC, Consts.CONTROLLERS.BUTTON.RT+offset)}. Toggle checkboxes & sliders with {string.Format(Consts.CONTROLLERS.MSG_SPRITES.DESC, Consts.CONTROLLERS.BUTTON.STICK_L+offset)} left/right.";
			// The parent object holds the help text, so hiding it removes the whole help area when
			// no controller is active.
			TheHelpText.transform.parent.gameObject.SetActive(true);
		}
		else
		{
			TheHelpText.transform.parent.gameObject.SetActive(false);
		}
	}


	//////
	//	DisablePanel()
	//////
	public void DisablePanel()
	{
		// With enabled false Unity stops calling Update, so the window ignores navigation until
		// EnablePanel runs.
		this.enabled = false;
		PanelDisable.SetActive(true);
	}

	public void EnablePanel()
	{
		this.enabled = true;
		PanelDisable.SetActive(false);
	}


	//////
	//	ButtonAction()
	//////
	public void ButtonAction()
	{
		// Blocks input at once, plays the click, then runs the action after the click's length.
		DisablePanel();
		Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);
		StartCoroutine(ButtonActionInternal());
	}

	public IEnumerator ButtonActionInternal()
	{
		yield return WFSR;
		// selectedButton is read after the wait, so it must not change while the coroutine waits.
		switch (selectedButton)
		{
			case BUTTONS.BIND:
				{
					GetBindKey(SelectedKey);
				}
				break;
	
			case BUTTONS.UNBIND:
				{
					UnBindKey(SelectedKey);
				}
				break;
	
			case BUTTONS.RESET:
				{
					ResetKeys();
				}
				break;
	
			case BUTTONS.OK:
				{
					SaveKeys();
				}
				break;
	
			case BUTTONS.CANCEL:
				{
					CloseWindow(true);
				}
				break;
	
			case BUTTONS.CLOSE:
				{
					CloseWindow(true);
				}
				break;
		}
	}


	//////
	//	ResetKeys()
	//////
	private void ResetKeys()
	{
		// Reset loads the default bindings from the database and then reopens the window in place,
		// which re-enables it; Cancel only re-enables it.
		Globals.GUIController.DisplayModalInfo("This will reset all key bind settings to default.<br>Are You Sure?", new string[]{"Reset", "Cancel"}, new System.Action[]{()=>{Globals.DataStoreDB.ResetSettingsKeyBind(); Globals.DataStoreGeneral.LoadSettingsJustKeyBind(); OpenWindow(true);}, ()=>{EnablePanel();}}, 0, 1);
	}


	//////
	//	SetTwinStick()
	//////
	public void SetTwinStick()
	{
		// Starts from the defaults, then overrides the controller column of selected rows with
		// button-only assignments (modifier -1); a -1 button clears a row. These are row edits
		// only, kept only if OK saves them.
		Globals.GUIController.DisplayModalInfo("Do you want to set controller bindings to Twin Stick setup?", new string[]{"Twin Stick", "Cancel"}, new System.Action[]{()=>{
			Globals.DataStoreDB.ResetSettingsKeyBind();
			Globals.DataStoreGeneral.LoadSettingsJustKeyBind();
			OpenWindow(true);
			// Runs after OpenWindow(true) has reloaded the rows; otherwise that reload would
			// overwrite these assignments.
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_BOOST).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.LT);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_ACTIVATE_OBJECTS).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.STICK_LU);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_USE).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.RT);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_HOLD).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.A);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_SELECT_MINING).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.B);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_SELECT_PRIMARY).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.X);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_SELECT_SECONDARY).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.Y);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_CYCLE_DEVICE).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, -1);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_STAT_WINDOW).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.STICK_L);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_PUZZLE_RESET).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.BACK);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_MINIMAP_ZOOM_PLUS).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.DPAD_U);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_MINIMAP_ZOOM_MINUS).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.DPAD_D);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_MINIMAP_SIZE_PLUS).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.DPAD_R);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_MINIMAP_SIZE_MINUS).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.DPAD_L);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_TOGGLE_HUD).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, -1);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_TOGGLE_BACKPACK).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, -1);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_TOGGLE_DEV_INFO).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, -1);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_TOGGLE_MESSAGES).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, -1);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_CURSOR).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.STICK_R);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_CONTROLLER_HOLD_POSITION).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.LB);
			Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(Consts.KEY_BINDINGS.KEY_CONTROLLER_HUD_FOCUS).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, Consts.CONTROLLERS.BUTTON.RB);
		},()=>{EnablePanel();}}, 0, 1);	
	}

	
	//////
	//	UnBindKey()
	//////
	private void UnBindKey(int key)
	{
		// Clears the key, mouse and controller values on the row only; the stored binding changes
		// only when OK saves.
		Globals.GUIController.DisplayModalInfo("Are you sure you want to Unbind this key?", new string[]{"OK", "Cancel"}, new System.Action[]{()=>{KeyItemsContainer.transform.GetChild(key).GetComponent<KeyBindingsKeyButton>().SetKeyVal(KeyCode.None); KeyItemsContainer.transform.GetChild(key).GetComponent<KeyBindingsKeyButton>().SetMouseVal(KeyBindingsKeyButton.MOUSE.UNBOUND); KeyItemsContainer.transform.GetChild(key).GetComponent<KeyBindingsKeyButton>().SetControllerButtonVal(-1, -1); EnablePanel();}, ()=>{EnablePanel();}}, 0, 1);
	}


	//////
	//	GetBindKey()
	//////
	public void GetBindKey(int key)
	{
		//////
		//	disallow non-controller people from bind controller only keys
		//////
		if ((!Globals.DataStoreGeneral.IsControllerActive()) && (KeyItemsContainer.transform.GetChild(key).GetComponent<KeyBindingsKeyButton>().KeyDisabled))
		{
			// On keyboard and mouse, a row marked KeyDisabled is controller-only, so a message is
			// shown instead and its OK re-enables the panel.
			Globals.GUIController.DisplayModalInfo($"'{Globals.GUIController._KeyBindings.GetComponent<KeyBindings>().KeyItemsContainer.transform.GetChild(key).GetComponent<KeyBindingsKeyButton>().Text.text}' is for controllers only.", new string[]{"OK"}, new System.Action[]{()=>{EnablePanel();}}, 0);
			return;
		}


		//////
		//	display element
		//////
		WaitForButtonUp = -1;
		// The panel stays disabled here; this method does not re-enable it.
		Globals.GUIController.DisplayPanel(Consts.GUI_PANELS.KEY_BIND_SET);
	}


	//////
	//	SaveKeys()
	//////
	private void SaveKeys()
	{
		// Closes without reset, so the toggle values saved by SaveKeys2 are kept.
		if (SaveKeys2())
		{
			CloseWindow(false);
		}
	}
	/// <summary>
	/// Returns false and shows a message naming both rows at the first conflict it finds; it writes
	/// nothing until every row passes. The checks skip the last child of the container, as row
	/// navigation does.
	/// </summary>
	private bool SaveKeys2()
	{
		//////
		//	validate keys (no repeats)
		//////
		for(int idx1=0; idx1<KeyItemsContainer.transform.childCount-1; idx1++)
		{
			//////
			//	standard key
			//////
			if (!KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().KeyDisabled)
			{
				// A row with neither a key nor a mouse button skips the check; a row with a mouse
				// button is compared with the other mouse rows below.
				if (KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().KeyCodeVal == KeyCode.None && KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().MouseButton == KeyBindingsKeyButton.MOUSE.UNBOUND)
				{
					//////
					//	can be repeated
					//////
					continue;
				}
				// Compares only with rows whose keyboard column is enabled; each pair is visited
				// twice, but the first conflict returns.
				for(int idx2=0; idx2<KeyItemsContainer.transform.childCount-1; idx2++)
				{
					if ((idx1 == idx2) || (KeyItemsContainer.transform.GetChild(idx2).GetComponent<KeyBindingsKeyButton>().KeyDisabled))
					{
						continue;
					}
					
					if (KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().KeyCodeVal == KeyCode.None)
					{
						// Mouse rows conflict only with other rows that also have no key code and
						// the same mouse button.
						if ((KeyItemsContainer.transform.GetChild(idx2).GetComponent<KeyBindingsKeyButton>().KeyCodeVal == KeyCode.None) && (KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().MouseButton == KeyItemsContainer.transform.GetChild(idx2).GetComponent<KeyBindingsKeyButton>().MouseButton))
						{
							DisablePanel();
							Globals.GUIController.DisplayModalInfo($"Invalid. The Button '{GetDescMouse(KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().MouseButton, false)}' is assigned to 2 activities.<br>('{KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().Text.text}' , '{KeyItemsContainer.transform.GetChild(idx2).GetComponent<KeyBindingsKeyButton>().Text.text}')", new string[]{"OK"}, new System.Action[]{()=>{EnablePanel();}}, 0, 0);
							return false;
						}
					}
					else
					{
						// Example: two rows both bound to KeyCode.Space fail here, and the message
						// names the key without "key".
						if ((KeyItemsContainer.transform.GetChild(idx2).GetComponent<KeyBindingsKeyButton>().KeyCodeVal != KeyCode.None) && (KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().KeyCodeVal == KeyItemsContainer.transform.GetChild(idx2).GetComponent<KeyBindingsKeyButton>().KeyCodeVal))
						{
							DisablePanel();
							Globals.GUIController.DisplayModalInfo($"Invalid. The key '{GetDescKey(KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().KeyCodeVal, false)}' is assigned to 2 activities.<br>('{KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().Text.text}' , '{KeyItemsContainer.transform.GetChild(idx2).GetComponent<KeyBindingsKeyButton>().Text.text}')", new string[]{"OK"}, new System.Action[]{()=>{EnablePanel();}}, 0, 0);
							return false;
						}
					}
				}
			}


			//////
			//	controller button
			//////
			if (!KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().KeyDisabledController)
			{
				for(int idx2=0; idx2<KeyItemsContainer.transform.childCount-1; idx2++)
				{
					// Rows with no controller button, and rows whose controller column is
					// disabled, are never matched.
					if ((KeyItemsContainer.transform.GetChild(idx2).GetComponent<KeyBindingsKeyButton>().ControllerButton == -1) || (idx1 == idx2) || (KeyItemsContainer.transform.GetChild(idx2).GetComponent<KeyBindingsKeyButton>().KeyDisabledController))
					{
						continue;
					}
					
					// The same modifier and button pair on two rows is a duplicate; a button-only
					// pair counts as modifier -1.
					if ((KeyItemsContainer.transform.GetChild(idx2).GetComponent<KeyBindingsKeyButton>().ControllerButtonMod == KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().ControllerButtonMod) && (KeyItemsContainer.transform.GetChild(idx2).GetComponent<KeyBindingsKeyButton>().ControllerButton == KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().ControllerButton))
					{
						DisablePanel();
						Globals.GUIController.DisplayModalInfo($"Invalid. Controller {GetDescController(KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().ControllerButton, KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().ControllerButtonMod)} is assigned to 2 activities.<br>({KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().Text.text} , {KeyItemsContainer.transform.GetChild(idx2).GetComponent<KeyBindingsKeyButton>().Text.text})", new string[]{"OK"}, new System.Action[]{()=>{EnablePanel();}}, 0, 0);
						return false;
					}
					// A button used as a modifier on one row cannot also be bound on another row,
					// for example LB+X on one row and plain LB on another.
					if ((KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().ControllerButtonMod != -1) && 
						(KeyItemsContainer.transform.GetChild(idx2).GetComponent<KeyBindingsKeyButton>().ControllerButton == KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().ControllerButtonMod))
					{
						DisablePanel();
						Globals.GUIController.DisplayModalInfo($"Invalid. Controller {GetDescController(KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().ControllerButtonMod, -1)} is assigned as a Modifier button and a single button.<br>({KeyItemsContainer.transform.GetChild(idx1).GetComponent<KeyBindingsKeyButton>().Text.text} , {KeyItemsContainer.transform.GetChild(idx2).GetComponent<KeyBindingsKeyButton>().Text.text})", new string[]{"OK"}, new System.Action[]{()=>{EnablePanel();}}, 0, 0);
						return false;
					}
				}
			}
		}


		//////
		//	save keys
		//////
		Globals.DataStoreDB.TableWriteInit(Consts.DB_INFO.Tables.SettingsKeyBindData);
		// Copies every row into the live binding array and the database; the write is bracketed by
		// TableWriteInit and TableWriteClose.
		for(var i=0; i<Globals.GUIController.SettingsKeyBindings.Length; i++)
		{
			Globals.GUIController.SettingsKeyBindings[i].KeyCode = KeyItemsContainer.transform.GetChild(i).GetComponent<KeyBindingsKeyButton>().KeyCodeVal;
			Globals.GUIController.SettingsKeyBindings[i].MouseButton = KeyItemsContainer.transform.GetChild(i).GetComponent<KeyBindingsKeyButton>().MouseButton;
			Globals.GUIController.SettingsKeyBindings[i].ControllerButton = KeyItemsContainer.transform.GetChild(i).GetComponent<KeyBindingsKeyButton>().ControllerButton;
			Globals.GUIController.SettingsKeyBindings[i].ControllerButtonMod = KeyItemsContainer.transform.GetChild(i).GetComponent<KeyBindingsKeyButton>().ControllerButtonMod;
			Globals.DataStoreDB.TableWriteData(Consts.DB_INFO.Tables.SettingsKeyBindData, new DataStoreDB.DataFields.SettingsKeyBindData()
			{
				KeyID = i,
				KeyCode = (int)Globals.GUIController.SettingsKeyBindings[i].KeyCode,
				MouseButton = Globals.GUIController.SettingsKeyBindings[i].MouseButton,
				ControllerButton = Globals.GUIController.SettingsKeyBindings[i].ControllerButton,
				ControllerButtonMod = Globals.GUIController.SettingsKeyBindings[i].ControllerButtonMod,
			});
		}
		// Called after the array has been fully updated.
		Globals.GUIController.SetStandardKeyFlags();
		Globals.DataStoreDB.TableWriteClose(Consts.DB_INFO.Tables.SettingsKeyBindData);

		Globals.DataStoreGeneral.Settings.ControllerEnabled = ControllerEnabled.isOn;
		Globals.DataStoreGeneral.Settings.ControllerHideCursor = ControllerHideCursor.isOn;
		Globals.DataStoreGeneral.Settings.ControllerAutoAimEnemies = ControllerAutoAimEnemies.isOn;
		Globals.DataStoreGeneral.Settings.ControllerAutoAimSomethings = ControllerAutoAimSomethings.isOn;
		// Sliders are in percent, for example 15 becomes 0.15.
		Globals.DataStoreGeneral.Settings.ControllerDeadZoneLSH = ControllerDeadZoneLSH.value / 100;
		Globals.DataStoreGeneral.Settings.ControllerDeadZoneLSV = ControllerDeadZoneLSV.value / 100;
		Globals.DataStoreGeneral.Settings.ControllerDeadZoneRSH = ControllerDeadZoneRSH.value / 100;
		Globals.DataStoreGeneral.Settings.ControllerDeadZoneRSV = ControllerDeadZoneRSV.value / 100;
		Globals.DataStoreGeneral.Settings.ControllerDeadZoneLT = ControllerDeadZoneLT.value / 100;
		Globals.DataStoreGeneral.Settings.ControllerDeadZoneRT = ControllerDeadZoneRT.value / 100;
		Globals.DataStoreGeneral.SaveSettings();


		//////
		//	find all the controller button mod buttons
		//////
		Globals.GUIController.FindAllControllerModButtons();

		// FindAllControllerModButtons has already run on the saved bindings by this point.
		return true;
	}


	//////
	//	ChangeTabGroup()
	//////
	public void ChangeTabGroup(int newGroup)
	{
		// Public setter used for the button tab groups, which ChangeTabIndex does not set.
		CurrTabGroup = newGroup;
	}


	//////
	//	FocusItem()
	//////
	private void FocusItem(int item)
	{
		// Only selects; it does not unselect the previous entry, so callers must do that.
		EventSystem.current.SetSelectedGameObject(TabOrder[item]);
		TabOrderIdx = item;
	}


	//////
	//	SetTabIdx()
	//////
	public void SetTabIdx(GameObject go)
	{
		// Moves the tab position to go; if go is not in TabOrder, TabOrderIdx keeps its old value
		// and that entry is unselected and then selected again.
		var origTabOrderIdx = TabOrderIdx;
		for(int i=0; i<TabOrder.Length; i++)
		{
			if (TabOrder[i] == go)
			{
				TabOrderIdx = i;
				break;
			}
		}

		
		//////
		//	unselect old tab
		//////
		if (origTabOrderIdx != -1)
		{
			// Same leave rules as ChangeTabIndex, except that EventSystem focus is kept for
			// non-button controls.
			if (TabOrder[origTabOrderIdx].GetComponent<KeyBindingsButton>())
			{
				TabOrder[origTabOrderIdx].GetComponent<KeyBindingsButton>().UnSelectButton();
			}
			else if (TabOrder[origTabOrderIdx].GetComponent<ScrollRect>())
			{
				KeyItemsContainer.transform.GetChild(SelectedKey).GetComponent<KeyBindingsKeyButton>().Highlight(false);
			}
			else
			{
				Globals.GUIController.FocusRect.SetActive(false);
			}
		}


		//////
		//	select new tab
		//////
		if (TabOrder[TabOrderIdx].GetComponent<KeyBindingsButton>())
		{
			EventSystem.current.SetSelectedGameObject(null);
			TabOrder[TabOrderIdx].GetComponent<KeyBindingsButton>().SelectButton();
		}
		else if (TabOrder[TabOrderIdx].GetComponent<ScrollRect>())
		{
			CurrTabGroup = TAB_GROUPS.KEYS;
			KeyItemsContainer.transform.GetChild(SelectedKey).GetComponent<KeyBindingsKeyButton>().Highlight(true);
		}
		else
		{
			CurrTabGroup = TAB_GROUPS.ITEMS;
			// Shows the focus rectangle instead of moving EventSystem focus, which is left as it
			// is.
			Globals.GUIController.FocusRect.SetActive(true);
		}
	}


	//////
	//	OnChangeControllerEnabled()
	//////
	public void OnChangeControllerEnabled()
	{
		// Covers the controller settings when switched off (Panel and Panel3), leaving Panel2 to
		// the plug state, and writes the setting at once; cancel restores it.
		ControllerDisablePanel.SetActive(!ControllerEnabled.isOn);
		ControllerDisablePanel3.SetActive(!ControllerEnabled.isOn);
		Globals.DataStoreGeneral.Settings.ControllerEnabled = ControllerEnabled.isOn;
		Globals.GUIController.SetCursorVisible(true);
	}

	
	//////
	//	OnChangeHideCursor()
	//////
	public void OnChangeHideCursor()
	{
		// Live write, undone by CloseWindow(true).
		Globals.DataStoreGeneral.Settings.ControllerHideCursor = ControllerHideCursor.isOn;
		Globals.GUIController.SetCursorVisible(true);
	}

	
	//////
	//	OnChangeAutoAimEnemies()
	//////
	public void OnChangeAutoAimEnemies()
	{
		// Live write, undone by CloseWindow(true).
		Globals.DataStoreGeneral.Settings.ControllerAutoAimEnemies = ControllerAutoAimEnemies.isOn;
	}

	
	//////
	//	OnChangeAutoAimSomethings()
	//////
	public void OnChangeAutoAimSomethings()
	{
		// Live write, undone by CloseWindow(true).
		Globals.DataStoreGeneral.Settings.ControllerAutoAimSomethings = ControllerAutoAimSomethings.isOn;
	}
}
