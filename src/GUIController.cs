using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using XboxCtrlrInput;

/// <summary>
/// The UI hub: opens panels by name, keeps the stack of modal windows, shows the info box and
/// reads keyboard and controller input for the windows. Its Update runs right after the console's
/// and before every window's.
/// </summary>
[DefaultExecutionOrder(-1)]
public class GUIController : MonoBehaviour
{
	public Color AchievementTextGrey;
	public Color BackgroundLightColor;
	public Color BackgroundVeryDarkColor;
	public Color GreenColor;
	public Color GreenDisabledColor;
	public Color KeyBindingControllerPanelDisabledColor;
	public Color OrangeDarkColor;
	public Color OrangeLightColor;
	public Color OrangeMediumColor;

	public Material MatGradientUI;
	public Material MatGradientUIGameDiff;
	public Material MatGradientUILight;
	public Material MatGradientUIWheel;
	public Material MatGradientUIWheelDark;
	public Material MatGradientUIWheelLight;
	public Material MatGreyScale;
	public Sprite Outline2px;
	public Sprite Outline5px;
	public Sprite[] AchievementIcons;

	public GameObject mainCanvas;
	public GameObject ScreenScalerUI;
	public GameObject FocusRect;
	public GameObject UIHighlighterContainer;
	public UIHighlighter TheUIHighlighter;
	public GameObject prefabWorldMapIconsItem;
	public GameObject prefabWorldMapIconsItemTitle;

	// Panels
	public GameObject _MainMenu;
	public GameObject _KeyBindings;
	public GameObject _KeyBindSet;
	public MainMenuSettings _Settings;
	public WorldMap _WorldMap;
	public GameObject _GameDifficulty;
	public GameObject _GameEdit;
	public GameObject _Statistics;
	public GameObject _DevConsole;
	public GameObject _Demo;
	public GameObject _GDPRDemo;
	public GameObject _GDPRTesting;
	public GameObject _EscMenu;
	public GameObject _Achievements;
	public ControllerTester _ControllerTester;

	// The info box of DisplayModalInfo: its text and its buttons
	public GameObject _InfoBox;
	public TextMeshProUGUI InfoBoxText;
	public InfoBoxButton[] InfoBoxButtons;

	public KeyBinding[] SettingsKeyBindings;
	public ControllerButtonSet[] ControllerButtons;
	public bool[,] ControllerButtonsUsed;
	public bool CursorVisible = true;
	// Set from the command line (Consts.COMMAND_LINE_ARG_DEV_CONSOLE): the console's key works only then
	public bool DevConsoleEnabled;

	/// <summary>
	/// Where each controller button id (Consts.CONTROLLERS.BUTTON) comes from: a joystick button,
	/// or an axis (Consts.CONTROLLERS.UNITY_INPUT_NAMES.AXIS_TYPES) pushed past half way in the
	/// given direction.
	/// </summary>
	public static readonly Dictionary<int, KeyCode> ControllerButtonKeys = new Dictionary<int, KeyCode>
	{
		{ Consts.CONTROLLERS.BUTTON.A, KeyCode.JoystickButton0 }, { Consts.CONTROLLERS.BUTTON.B, KeyCode.JoystickButton1 },
		{ Consts.CONTROLLERS.BUTTON.X, KeyCode.JoystickButton2 }, { Consts.CONTROLLERS.BUTTON.Y, KeyCode.JoystickButton3 },
		{ Consts.CONTROLLERS.BUTTON.LB, KeyCode.JoystickButton4 }, { Consts.CONTROLLERS.BUTTON.RB, KeyCode.JoystickButton5 },
		{ Consts.CONTROLLERS.BUTTON.BACK, KeyCode.JoystickButton6 }, { Consts.CONTROLLERS.BUTTON.EXTRA, KeyCode.JoystickButton7 },
		{ Consts.CONTROLLERS.BUTTON.STICK_L, KeyCode.JoystickButton8 }, { Consts.CONTROLLERS.BUTTON.STICK_R, KeyCode.JoystickButton9 }
	};
	public static readonly Dictionary<int, int[]> ControllerButtonAxes = new Dictionary<int, int[]>
	{
		{ Consts.CONTROLLERS.BUTTON.DPAD_D, new[] { Consts.CONTROLLERS.UNITY_INPUT_NAMES.AXIS_TYPES.DPAD_V, -1 } },
		{ Consts.CONTROLLERS.BUTTON.DPAD_L, new[] { Consts.CONTROLLERS.UNITY_INPUT_NAMES.AXIS_TYPES.DPAD_H, -1 } },
		{ Consts.CONTROLLERS.BUTTON.DPAD_R, new[] { Consts.CONTROLLERS.UNITY_INPUT_NAMES.AXIS_TYPES.DPAD_H, 1 } },
		{ Consts.CONTROLLERS.BUTTON.DPAD_U, new[] { Consts.CONTROLLERS.UNITY_INPUT_NAMES.AXIS_TYPES.DPAD_V, 1 } },
		{ Consts.CONTROLLERS.BUTTON.LT, new[] { Consts.CONTROLLERS.UNITY_INPUT_NAMES.AXIS_TYPES.TRIGGER_L, 1 } },
		{ Consts.CONTROLLERS.BUTTON.RT, new[] { Consts.CONTROLLERS.UNITY_INPUT_NAMES.AXIS_TYPES.TRIGGER_R, 1 } },
		{ Consts.CONTROLLERS.BUTTON.STICK_LD, new[] { Consts.CONTROLLERS.UNITY_INPUT_NAMES.AXIS_TYPES.STICK_LV, -1 } },
		{ Consts.CONTROLLERS.BUTTON.STICK_LL, new[] { Consts.CONTROLLERS.UNITY_INPUT_NAMES.AXIS_TYPES.STICK_LH, -1 } },
		{ Consts.CONTROLLERS.BUTTON.STICK_LR, new[] { Consts.CONTROLLERS.UNITY_INPUT_NAMES.AXIS_TYPES.STICK_LH, 1 } },
		{ Consts.CONTROLLERS.BUTTON.STICK_LU, new[] { Consts.CONTROLLERS.UNITY_INPUT_NAMES.AXIS_TYPES.STICK_LV, 1 } },
		{ Consts.CONTROLLERS.BUTTON.STICK_RD, new[] { Consts.CONTROLLERS.UNITY_INPUT_NAMES.AXIS_TYPES.STICK_RV, -1 } },
		{ Consts.CONTROLLERS.BUTTON.STICK_RL, new[] { Consts.CONTROLLERS.UNITY_INPUT_NAMES.AXIS_TYPES.STICK_RH, -1 } },
		{ Consts.CONTROLLERS.BUTTON.STICK_RR, new[] { Consts.CONTROLLERS.UNITY_INPUT_NAMES.AXIS_TYPES.STICK_RH, 1 } },
		{ Consts.CONTROLLERS.BUTTON.STICK_RU, new[] { Consts.CONTROLLERS.UNITY_INPUT_NAMES.AXIS_TYPES.STICK_RV, 1 } }
	};

	// The arrow keys in Consts.CONTROLLERS.BUTTONS_UI.DIRECTION order
	private static readonly KeyCode[] ARROW_KEYS = { KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow };

	private readonly List<GameObject> modals = new List<GameObject>();
	private Action[] infoBoxActions;
	private int infoBoxSelected;
	private int infoBoxCancel;
	private int infoBoxOpenedFrame;
	private Action controllerPlugin;
	private readonly bool[] controllerHeldLastFrame = new bool[Consts.CONTROLLERS.BUTTON.LAST_BUTTON + 1];
	private bool fieldFocusedLastFrame;
	private bool devConsoleOpenLastFrame;

	private void Awake()
	{
		Globals.GUIController = this;
		// Which picture of each pool is lent out
		int poolSize = 0;
		foreach (ControllerButtonSet set in ControllerButtons)
		{
			poolSize = Math.Max(poolSize, set.TheButton.Length);
		}
		ControllerButtonsUsed = new bool[ControllerButtons.Length, poolSize];
		DevConsoleEnabled = Array.IndexOf(Startup.CommandLineArgs, Consts.COMMAND_LINE_ARG_DEV_CONSOLE) != -1;
		_ControllerTester.gameObject.SetActive(Array.IndexOf(Startup.CommandLineArgs, Consts.COMMAND_LINE_ARG_CONTROLLER_TESTER) != -1);
	}

	private void Update()
	{
		// The console, open at the start of the frame, has read the keys and the controller before
		// every window: they are its alone
		if (devConsoleOpenLastFrame)
		{
			Input.ResetInputAxes();
		}

		// A controller plugged in or out tells every window that asked for it
		bool pluggedIn = Array.Exists(Input.GetJoystickNames(), n => !string.IsNullOrEmpty(n));
		if (pluggedIn != Globals.DataStoreGeneral.ControllerPluggedIn)
		{
			Globals.DataStoreGeneral.ControllerPluggedIn = pluggedIn;
			if (pluggedIn)
			{
				Globals.DataStoreGeneral.ControllerType = Array.Exists(Input.GetJoystickNames(), n => n.Contains("Wireless Controller")) ? Consts.CONTROLLERS.TYPES.PS : Consts.CONTROLLERS.TYPES.XBOX;
			}
			controllerPlugin?.Invoke();
		}

		// The key that opened the info box does not answer it too
		if (_InfoBox.activeSelf && modals.Count > 0 && modals[modals.Count - 1] == _InfoBox && Time.frameCount != infoBoxOpenedFrame)
		{
			InfoBoxInput();
		}

		// The developer console opens on the back-quote key, once the game was started with its switch
		if (DevConsoleEnabled && !Typing() && Input.GetKeyDown(KeyCode.BackQuote) && !IsPanelOpen(Consts.GUI_PANELS.DEV_CONSOLE))
		{
			DisplayPanel(Consts.GUI_PANELS.DEV_CONSOLE);
		}
		// The statistics key opens the statistics on the ship or in a loaded world (pausing it) when no window is open
		else if (!IsModalOpen() && Globals.DataStoreGeneral.CurrGameID != -1 && !Globals.DataStoreGeneral.LoadingWorld && (Globals.DataStoreGeneral.CurrWorldID != -1 || Globals.ShipComputer.gameObject.activeInHierarchy) && InputCheckDown(Consts.KEY_BINDINGS.KEY_STAT_WINDOW))
		{
			if (Globals.DataStoreGeneral.CurrWorldID != -1)
			{
				Globals.LevelController.GamePaused = true;
				Time.timeScale = 0f;
			}
			DisplayPanel(Consts.GUI_PANELS.STATS);
			// The key that opened the window must not act on it this frame
			Input.ResetInputAxes();
		}
	}

	private void LateUpdate()
	{
		for (int i = 0; i < controllerHeldLastFrame.Length; i++)
		{
			controllerHeldLastFrame[i] = ControllerHeld(i);
		}
		fieldFocusedLastFrame = FieldFocused();
		devConsoleOpenLastFrame = _DevConsole.activeInHierarchy;
	}

	#region Panels
	public void DisplayPanel(string panel)
	{
		switch (panel)
		{
			case Consts.GUI_PANELS.GAME_DIFFICULTY:
				_GameDifficulty.GetComponent<GameDifficulty>().OpenWindow();
				break;
			case Consts.GUI_PANELS.GAME_EDIT:
				_GameEdit.GetComponent<GameEdit>().OpenWindow();
				break;
			case Consts.GUI_PANELS.KEY_BINDINGS:
				_KeyBindings.GetComponent<KeyBindings>().OpenWindow(false);
				break;
			case Consts.GUI_PANELS.KEY_BIND_SET:
				_KeyBindSet.GetComponent<KeyBindSet>().OpenWindow();
				break;
			case Consts.GUI_PANELS.DEV_CONSOLE:
				_DevConsole.GetComponent<DevConsole>().OpenWindow();
				break;
			case Consts.GUI_PANELS.STATS:
				_Statistics.GetComponent<Statistics>().OpenWindow();
				break;
			case Consts.GUI_PANELS.WORLD_MAP:
				_WorldMap.OpenWindow();
				break;
			case Consts.GUI_PANELS.WORLD_MAP_HELP:
				// The map's help is its tutorial dialogue; the map takes the keys back when it closes
				DisplayDialogue(Consts.UI_INFO.GAME_MSGS.AI_FULL_SCREEN.TYPES.TUTORIAL_WORLD_MAP, 0, _WorldMap.EnablePanel);
				break;
			case Consts.GUI_PANELS.DEMO:
				_Demo.GetComponent<DEMO>().OpenWindow();
				break;
			case Consts.GUI_PANELS.ACHIEVEMENTS:
				_Achievements.GetComponent<AchievementsWindow>().OpenWindow();
				break;
			default:
				Debug.LogWarning($"DisplayPanel: no panel {panel}");
				break;
		}
	}

	/// <summary>
	/// Opens a window of the loaded world.
	/// </summary>
	public void DisplayIngameGUI(string panel)
	{
		switch (panel)
		{
			case Consts.GUI_PANELS.ESC_MENU:
				_EscMenu.GetComponent<EscMenu>().OpenWindow();
				break;
			default:
				Debug.LogWarning($"DisplayIngameGUI: no panel {panel}");
				break;
		}
	}

	public void DisplayPanelArgs(string panel, int arg1, int arg2 = 0)
	{
		if (panel == Consts.GUI_PANELS.MSG_DIALOGUE)
		{
			DisplayDialogue(arg1, arg2);
		}
		else
		{
			DisplayPanel(panel);
		}
	}

	/// <summary>
	/// The AI's dialogue: the Consts.UI_INFO.GAME_MSGS.AI_FULL_SCREEN.TYPES id names the class that
	/// holds its pages, shown in the info box; a {0} in them is the key bound to keyBinding. closed
	/// runs when the box is closed.
	/// </summary>
	private void DisplayDialogue(int dialogueID, int keyBinding, Action closed = null)
	{
		Type dialogues = typeof(Consts.UI_INFO.GAME_MSGS.AI_FULL_SCREEN);
		FieldInfo type = Array.Find(typeof(Consts.UI_INFO.GAME_MSGS.AI_FULL_SCREEN.TYPES).GetFields(), f => (int)f.GetValue(null) == dialogueID);
		string[][] pages = (string[][])dialogues.GetNestedType(type.Name).GetField("TEXT").GetValue(null);
		string text = string.Join("<br><br>", Array.ConvertAll(pages, page => string.Join("<br>", page)));
		if (text.Contains("{0}"))
		{
			text = string.Format(text, _KeyBindings.GetComponent<KeyBindings>().GetActivityDesc(keyBinding));
		}
		DisplayModalInfo(text, new[] { "OK" }, new Action[] { closed });
	}

	public bool IsPanelOpen(string panel)
	{
		GameObject go = null;
		switch (panel)
		{
			case Consts.GUI_PANELS.MAIN_MENU:
				go = _MainMenu;
				break;
			case Consts.GUI_PANELS.GAME_DIFFICULTY:
				go = _GameDifficulty;
				break;
			case Consts.GUI_PANELS.GAME_EDIT:
				go = _GameEdit;
				break;
			case Consts.GUI_PANELS.KEY_BINDINGS:
				go = _KeyBindings;
				break;
			case Consts.GUI_PANELS.KEY_BIND_SET:
				go = _KeyBindSet;
				break;
			case Consts.GUI_PANELS.STATS:
				go = _Statistics;
				break;
			case Consts.GUI_PANELS.DEV_CONSOLE:
				go = _DevConsole;
				break;
			case Consts.GUI_PANELS.WORLD_MAP:
				go = _WorldMap.gameObject;
				break;
			case Consts.GUI_PANELS.DEMO:
				go = _Demo;
				break;
			case Consts.GUI_PANELS.GDPR_DEMO:
				go = _GDPRDemo;
				break;
			case Consts.GUI_PANELS.GDPR_TESTING:
				go = _GDPRTesting;
				break;
			case Consts.GUI_PANELS.ACHIEVEMENTS:
				go = _Achievements;
				break;
			case Consts.GUI_PANELS.INFO_BOX:
				go = _InfoBox;
				break;
			case Consts.GUI_PANELS.ESC_MENU:
				go = _EscMenu;
				break;
		}
		return go != null && go.activeInHierarchy;
	}

	public void ModalShow(GameObject go)
	{
		modals.Remove(go);
		modals.Add(go);
	}

	public void ModalHide()
	{
		if (modals.Count > 0)
		{
			modals.RemoveAt(modals.Count - 1);
		}
	}

	public bool IsModalOpen()
	{
		return modals.Count > 0;
	}

	public bool IsManyModal()
	{
		return modals.Count > 1;
	}

	// A window has closed: the focus frame and selection it used go with it
	public void PanelClosed()
	{
		FocusRect.SetActive(false);
		EventSystem.current.SetSelectedGameObject(null);
	}

	/// <summary>
	/// Shows the info box with a text and up to InfoBoxButtons.Length buttons, each running its
	/// action and closing the box. Enter picks the selected button, Esc the cancel one.
	/// </summary>
	public void DisplayModalInfo(string text, string[] buttons, Action[] actions, int defaultButton = 0, int cancelButton = -1, int width = 0)
	{
		InfoBoxText.text = text;
		infoBoxActions = actions;
		infoBoxCancel = cancelButton;
		for (int i = 0; i < InfoBoxButtons.Length; i++)
		{
			InfoBoxButtons[i].gameObject.SetActive(i < buttons.Length);
			if (i < buttons.Length)
			{
				InfoBoxButtons[i].SetButton(i, buttons[i]);
			}
		}
		_InfoBox.SetActive(true);
		ModalShow(_InfoBox);
		infoBoxOpenedFrame = Time.frameCount;
		SelectInfoBoxButton(defaultButton);
	}

	private void SelectInfoBoxButton(int idx)
	{
		infoBoxSelected = idx;
		for (int i = 0; i < InfoBoxButtons.Length; i++)
		{
			InfoBoxButtons[i].Highlight(i == idx);
		}
	}

	private void InfoBoxInput()
	{
		int count = infoBoxActions == null ? 1 : Math.Max(1, infoBoxActions.Length);
		if (InputNavUI_GetKeyDown(KeyCode.RightArrow) || InputNavUI_GetKeyDown(KeyCode.Tab))
		{
			SelectInfoBoxButton((infoBoxSelected + 1) % count);
		}
		else if (InputNavUI_GetKeyDown(KeyCode.LeftArrow))
		{
			SelectInfoBoxButton((infoBoxSelected + count - 1) % count);
		}
		else if (KeyBoardMouseClick() || InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.A))
		{
			InfoBoxButtonPressed(infoBoxSelected);
		}
		else if (infoBoxCancel >= 0 && (InputNavUI_GetKeyDown(KeyCode.Escape) || InputNavUI_GetControllerCancelUpDown()))
		{
			InfoBoxButtonPressed(infoBoxCancel);
		}
	}

	public void InfoBoxButtonPressed(int idx)
	{
		_InfoBox.SetActive(false);
		modals.Remove(_InfoBox);
		// The key that closed the box must not act again on the window beneath it this frame
		Input.ResetInputAxes();
		if (infoBoxActions != null && idx < infoBoxActions.Length && infoBoxActions[idx] != null)
		{
			infoBoxActions[idx]();
		}
	}
	#endregion

	#region Input
	public bool KeyBoardMouseClick(bool withSpace = false)
	{
		return InputNavUI_GetKeyDown(KeyCode.Return) || InputNavUI_GetKeyDown(KeyCode.KeypadEnter) || (withSpace && InputNavUI_GetKeyDown(KeyCode.Space));
	}

	// While a text field has focus the keys belong to it, not to the windows; so does the Return
	// or Escape that ended its edit this frame. The open console reads its own field's keys
	private bool Typing()
	{
		return !_DevConsole.activeInHierarchy && (fieldFocusedLastFrame || FieldFocused());
	}

	private bool FieldFocused()
	{
		return EventSystem.current.currentSelectedGameObject != null && EventSystem.current.currentSelectedGameObject.GetComponent<TMP_InputField>() != null && EventSystem.current.currentSelectedGameObject.GetComponent<TMP_InputField>().isFocused;
	}

	/// <summary>
	/// A key or the controller's matching direction held down; with directionOnly the direction
	/// alone, as callers count the key itself apart.
	/// </summary>
	public bool InputNavUI_GetKey(KeyCode key, bool directionOnly = false)
	{
		if (Typing())
		{
			return false;
		}
		return ControllerHeld(ControllerDirection(key)) || (!directionOnly && Input.GetKey(key));
	}

	/// <summary>
	/// A key pressed this frame; with withController the controller's matching button counts too
	/// (the D-pad's direction, RB for Tab), with withStick the left stick's direction, with
	/// withBumpers LB and RB for Left and Right, with withAll each of them.
	/// </summary>
	public bool InputNavUI_GetKeyDown(KeyCode key, bool withController = false, bool withStick = false, bool withBumpers = false, bool withAll = false)
	{
		if (Typing())
		{
			return false;
		}
		int dir = Array.IndexOf(ARROW_KEYS, key);
		int bumper = key == KeyCode.LeftArrow ? Consts.CONTROLLERS.BUTTON.LB : key == KeyCode.RightArrow ? Consts.CONTROLLERS.BUTTON.RB : -1;
		return Input.GetKeyDown(key)
			|| ((withController || withAll) && InputNavUI_GetControllerDown(ControllerDirection(key)))
			|| ((withStick || withAll) && dir != -1 && InputNavUI_GetController(Consts.CONTROLLERS.BUTTONS_UI.STICK, dir))
			|| ((withBumpers || withAll) && InputNavUI_GetControllerDown(bumper));
	}

	private int ControllerDirection(KeyCode key)
	{
		switch (key)
		{
			case KeyCode.UpArrow:
				return Consts.CONTROLLERS.BUTTON.DPAD_U;
			case KeyCode.DownArrow:
				return Consts.CONTROLLERS.BUTTON.DPAD_D;
			case KeyCode.LeftArrow:
				return Consts.CONTROLLERS.BUTTON.DPAD_L;
			case KeyCode.RightArrow:
				return Consts.CONTROLLERS.BUTTON.DPAD_R;
			case KeyCode.Tab:
				return Consts.CONTROLLERS.BUTTON.RB;
		}
		return -1;
	}

	public bool InputNavUI_AnyKeyDown()
	{
		return !Typing() && Input.anyKeyDown;
	}

	private bool ControllerHeld(int button)
	{
		if (ControllerButtonKeys.TryGetValue(button, out KeyCode key))
		{
			return Input.GetKey(key);
		}
		if (ControllerButtonAxes.TryGetValue(button, out int[] axis))
		{
			return Input.GetAxis(string.Format(Consts.CONTROLLERS.UNITY_INPUT_NAMES.NAME_XBOX[axis[0]], 1)) * axis[1] > 0.5f;
		}
		if (button == Consts.CONTROLLERS.BUTTON.DPAD)
		{
			return ControllerHeld(Consts.CONTROLLERS.BUTTON.DPAD_D) || ControllerHeld(Consts.CONTROLLERS.BUTTON.DPAD_L) || ControllerHeld(Consts.CONTROLLERS.BUTTON.DPAD_R) || ControllerHeld(Consts.CONTROLLERS.BUTTON.DPAD_U);
		}
		return false;
	}

	public bool InputNavUI_GetControllerHeld(int button)
	{
		return ControllerHeld(button);
	}

	public bool InputNavUI_GetControllerDown(int button)
	{
		if (ControllerButtonKeys.TryGetValue(button, out KeyCode key))
		{
			return Input.GetKeyDown(key);
		}
		return button >= 0 && button < controllerHeldLastFrame.Length && ControllerHeld(button) && !controllerHeldLastFrame[button];
	}

	public bool InputNavUI_GetControllerDown(ControllerKeyCodes button)
	{
		return InputNavUI_GetControllerDown((int)button);
	}

	public bool InputNavUI_GetControllerDown(XboxButton button)
	{
		switch (button)
		{
			case XboxButton.A:
				return InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.A);
			case XboxButton.B:
				return InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.B);
			case XboxButton.X:
				return InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.X);
			case XboxButton.Y:
				return InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.Y);
		}
		return false;
	}

	/// <summary>
	/// A UI control (Consts.CONTROLLERS.BUTTONS_UI) pressed this frame, in a direction
	/// (BUTTONS_UI.DIRECTION) for the D-pad and the stick.
	/// </summary>
	public bool InputNavUI_GetController(int control, int dir)
	{
		int[] dpad = { Consts.CONTROLLERS.BUTTON.DPAD_U, Consts.CONTROLLERS.BUTTON.DPAD_D, Consts.CONTROLLERS.BUTTON.DPAD_L, Consts.CONTROLLERS.BUTTON.DPAD_R };
		int[] stick = { Consts.CONTROLLERS.BUTTON.STICK_LU, Consts.CONTROLLERS.BUTTON.STICK_LD, Consts.CONTROLLERS.BUTTON.STICK_LL, Consts.CONTROLLERS.BUTTON.STICK_LR };
		int[] buttons = { Consts.CONTROLLERS.BUTTON.A, Consts.CONTROLLERS.BUTTON.B, Consts.CONTROLLERS.BUTTON.X, Consts.CONTROLLERS.BUTTON.Y, Consts.CONTROLLERS.BUTTON.LB, Consts.CONTROLLERS.BUTTON.RB, -1, -1, Consts.CONTROLLERS.BUTTON.EXTRA, Consts.CONTROLLERS.BUTTON.LT, Consts.CONTROLLERS.BUTTON.RT };
		if (control == Consts.CONTROLLERS.BUTTONS_UI.DPAD)
		{
			return InputNavUI_GetControllerDown(dpad[dir]);
		}
		if (control == Consts.CONTROLLERS.BUTTONS_UI.STICK)
		{
			return InputNavUI_GetControllerDown(stick[dir]);
		}
		return InputNavUI_GetControllerDown(buttons[control]);
	}

	public bool InputNavUI_GetControllerCancelUpDown()
	{
		return InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.B);
	}

	// Space or the controller's A flips the focused checkbox, as the engine's submit does: only the
	// event system's selected one
	public void InputNavUI_CheckBoxToggleChk(GameObject go)
	{
		if (go != null && go == EventSystem.current.currentSelectedGameObject && go.GetComponent<Toggle>() != null && (InputNavUI_GetKeyDown(KeyCode.Space) || InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.A)))
		{
			go.GetComponent<Toggle>().isOn = !go.GetComponent<Toggle>().isOn;
		}
	}

	/// <summary>
	/// The key or mouse button, or the controller button with its modifier held (and no modifier
	/// held when it has none), bound to an action (Consts.KEY_BINDINGS) pressed this frame.
	/// </summary>
	public bool InputCheckDown(int inputAction)
	{
		KeyBinding bind = SettingsKeyBindings[inputAction];
		if (Typing())
		{
			return false;
		}
		if (StandardKeyFlags[inputAction] ? Input.GetKeyDown(bind.KeyCode) : bind.MouseButton >= 0 && Input.GetMouseButtonDown(bind.MouseButton))
		{
			return true;
		}
		bool modHeld = bind.ControllerButtonMod < 0 ? !ControllerModButtons.Exists(ControllerHeld) : ControllerHeld(bind.ControllerButtonMod);
		return bind.ControllerButton >= 0 && InputNavUI_GetControllerDown(bind.ControllerButton) && modHeld;
	}

	public void ControllerPluginDelegate(Action setup, bool add)
	{
		// A window's setup runs once as it subscribes, then on each plug in or out
		if (add)
		{
			controllerPlugin += setup;
			setup();
		}
		else
		{
			controllerPlugin -= setup;
		}
	}

	// When tabbing, a button that is hidden is passed over
	public bool ControllerSkipThisObject(KeyBindingsButton b)
	{
		return b != null && !b.gameObject.activeInHierarchy;
	}

	public bool ControllerSkipThisObject(WorldMapButton b)
	{
		return b != null && !b.gameObject.activeInHierarchy;
	}

	/// <summary>
	/// Per binding (Consts.KEY_BINDINGS): true when it is on a keyboard key, false when on the mouse
	/// (or unbound). Refreshed from SettingsKeyBindings by SetStandardKeyFlags.
	/// </summary>
	public bool[] StandardKeyFlags;
	/// <summary>
	/// The controller buttons that some binding uses as its modifier. Refreshed by
	/// FindAllControllerModButtons.
	/// </summary>
	public List<int> ControllerModButtons = new List<int>();

	public void SetStandardKeyFlags()
	{
		StandardKeyFlags = new bool[SettingsKeyBindings.Length];
		for (int i = 0; i < SettingsKeyBindings.Length; i++)
		{
			StandardKeyFlags[i] = SettingsKeyBindings[i].KeyCode != KeyCode.None;
		}
	}

	public void FindAllControllerModButtons()
	{
		ControllerModButtons.Clear();
		foreach (KeyBinding bind in SettingsKeyBindings)
		{
			if (bind.ControllerButtonMod != -1 && !ControllerModButtons.Contains(bind.ControllerButtonMod))
			{
				ControllerModButtons.Add(bind.ControllerButtonMod);
			}
		}
	}

	public void SetCursorVisible(bool visible)
	{
		CursorVisible = visible;
	}
	#endregion

	#region Lists
	/// <summary>
	/// Scrolls the list that holds item so that the item is among its rowsVisible rows in view:
	/// moving down (dir 1) a row below them comes in as the last, moving up (dir 0) a row above as
	/// the first. Nothing is laid out, so the item's place in the list is its row (spacing and
	/// paddingTop move every row alike).
	/// </summary>
	public void GridScrollIntoView(int dir, RectTransform item, RectTransform container, float spacing, int paddingTop, int rowsVisible)
	{
		ScrollRect scroll = container.GetComponentInParent<ScrollRect>();
		int hiddenRows = container.childCount - rowsVisible;
		if (scroll == null || hiddenRows <= 0)
		{
			return;
		}
		int top = Mathf.RoundToInt((1f - scroll.verticalNormalizedPosition) * hiddenRows);
		int row = item.GetSiblingIndex();
		if (dir == 1 && row >= top + rowsVisible)
		{
			top = row - rowsVisible + 1;
		}
		else if (dir == 0 && row < top)
		{
			top = row;
		}
		scroll.verticalNormalizedPosition = 1f - Mathf.Clamp(top, 0, hiddenRows) / (float)hiddenRows;
	}

	/// <summary>
	/// The same for a list whose rows in view the layout would tell: with none laid out, one row
	/// is taken to be in view. newestLast (the HUD's messages) and animate (a smooth scroll) change
	/// nothing without a layout.
	/// </summary>
	public void GridScrollIntoView2(int dir, RectTransform item, RectTransform container, bool newestLast, bool animate)
	{
		GridScrollIntoView(dir, item, container, 0f, 0, 1);
	}
	#endregion

	#region Games
	/// <summary>
	/// Aura with its ten tokens got is the Terrator level.
	/// </summary>
	public bool ComeFromAuraTerratorLevel(int worldID)
	{
		return worldID == Consts.TELEPORTER.PLANETS.AURA && Globals.DataStoreInventory.NumberOfTokensGot(worldID, false) == 10;
	}

	/// <summary>
	/// The puzzles of the world in play (or the ship's selected planet): Aura's first ten are its
	/// normal level's, the rest the Terrator level's.
	/// </summary>
	public int NumPuzzlesInWorld()
	{
		int worldID = Globals.DataStoreGeneral.CurrWorldID != -1 ? Globals.DataStoreGeneral.CurrWorldID : Globals.ShipTeleporter.SelectedPlanetID;
		int num = Globals.DataStoreStats.NumPuzzles[worldID];
		if (worldID == Consts.TELEPORTER.PLANETS.AURA)
		{
			num = Globals.DataStoreGeneral.IsTerratorLevel ? num - 10 : Mathf.Min(num, 10);
		}
		return num;
	}

	public string GetGameDifficultyText(int difficulty, bool modified)
	{
		return Consts.GAME_DIFFICULTY.TEXT[difficulty] + (modified ? " (Modified)" : "");
	}

	/// <summary>
	/// Makes a save the current game: its data goes into the stores and the player is on the ship
	/// (world -1).
	/// </summary>
	public void LoadGameFromID(int gameID)
	{
		Globals.DataStoreGeneral.CurrGameID = gameID;
		Globals.DataStoreGeneral.CurrWorldID = -1;
		Globals.DataStoreGeneral.LoadGameData();
		Globals.DataStoreDB.TableUpdateData(Consts.DB_INFO.Tables.GameData, new DataStoreDB.DataFields.GameData { LastPlayed = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() }, gameID);
		Globals.DataStoreInventory.Load();
		Globals.DataStorePirateList.Load();
		Globals.DataStorePirateMessages.Load();
		Globals.DataStoreStats.Load();
		// What the loaded save has earned is unlocked (if not yet) and kept in AchievementData
		Globals.Achievements.ReCheckAchievementStats();
		Globals.Achievements.AchievementsSaveLocal();

		modals.Clear();
		_MainMenu.SetActive(false);
		// The game list that loaded it closes too
		Globals.MainMenuGameSelect.gameObject.SetActive(false);
		Globals.ShipComputer.gameObject.SetActive(true);
	}
	#endregion
}
