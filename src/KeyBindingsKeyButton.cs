/*
 * Represents one row in the key-binding list, identified throughout by its sibling index under the
 * panel's key container. It stores the row's keyboard key or mouse button, never both at once,
 * plus a controller button with an optional modifier, and renders them as description text or as
 * controller sprites picked by the stored controller type. Hovering restyles the row unless it is
 * the panel's SelectedKey. A single left click selects it, and a second click within
 * Consts.DOUBLE_CLICK_TIME disables the panel and starts binding. Selecting moves the panel's
 * shared SelectedKeyOverlay under this row and resets the previously selected row.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class KeyBindingsKeyButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    public KeyBindings ThePanel;

    public Image Background;
    public Image Outline;
    public TextMeshProUGUI Text; // eg shoot
    public TextMeshProUGUI KeyAssignedDesc; // eg RMouse second in the keyboard

    public Image GradientImage;

    public GameObject KeyAssignedButtonMod;
    public GameObject KeyAssignedButton;
    public Image KeyAssignedImage;
    public Image KeyAssignedButtonImage;
    public TextMeshProUGUI KeyAssignedControllerUnBound;

    /// <summary>
    /// Checked by the assigned-area click handlers before they start binding: KeyDisabled gates the
    /// key area and KeyDisabledController gates the controller area.
    /// </summary>
    public bool KeyDisabled;
    public bool KeyDisabledController;
    public KeyCode KeyCodeVal = KeyCode.None; // Key code for the 2D keyboard, because its a shared script!
    /// <summary>
    /// -1 means no mouse button; SetKeyVal and SetMouseVal each clear the other field, so a row
    /// holds either a key or a mouse button.
    /// </summary>
    public int MouseButton = -1; // MOuse button code
    public int ControllerButton = -1; // controller button for this row and MOD
    public int ControllerButtonMod = -1; // mod for the controller button

    // Mouse codes of GetDescMouse: -3 is unbound
    public static class MOUSE
    {
        public const int UNBOUND = -3;
    }

    // Used when myself has returned a key
    public void SetKeyVal(KeyCode k)
    {        
        // The cursor, controller hold-position and HUD-focus rows leave their description text
        // untouched, and only the stored value changes.
        if (transform.GetSiblingIndex() != Consts.KEY_BINDINGS.KEY_CURSOR && transform.GetSiblingIndex() != Consts.KEY_BINDINGS.KEY_CONTROLLER_HOLD_POSITION && transform.GetSiblingIndex() != Consts.KEY_BINDINGS.KEY_CONTROLLER_HUD_FOCUS)
        {            
            KeyAssignedDesc.text = ThePanel.GetDescKey(k, false);
        }
       
        KeyCodeVal = k;
        MouseButton = -1;
     }
   
    // Used when myself has returned a mouse
    public void SetMouseVal(int m)
    {
        if (transform.GetSiblingIndex() != Consts.KEY_BINDINGS.KEY_CURSOR && transform.GetSiblingIndex() != Consts.KEY_BINDINGS.KEY_CONTROLLER_HOLD_POSITION && transform.GetSiblingIndex() != Consts.KEY_BINDINGS.KEY_CONTROLLER_HUD_FOCUS)
        {           
            KeyAssignedDesc.text = ThePanel.GetDescMouse(m, false);
        }

        KeyCodeVal = KeyCode.None;
        MouseButton = m;
    }

    public void ResetControllerButtons()
    {
        // Replays the stored modifier and button so their sprites are picked again from the
        // current ControllerType.
        SetControllerButtonVal(ControllerButtonMod, ControllerButton);
    }

    public void SetControllerButtonVal(int butMod, int but)
    {
        int ConType = Globals.DataStoreGeneral.ControllerType;
        // -1 (no stored controller type) falls back to set 0, which is also the index into
        // ControllerButtonImgs.
        if (ConType == -1)
            ConType = 0;

        if (butMod == -1)
        {
            KeyAssignedButtonMod.SetActive(false);
        }
        else
        {
            KeyAssignedButtonMod.SetActive(true);
            KeyAssignedButtonMod.GetComponent<Image>().sprite = ThePanel.ControllerButtonImgs[ConType].TheImage[butMod];
            // Image indices 3 to 6 get the smaller 60x60 size, and all others get 100x100.
            if (butMod >= 3 && butMod <= 6)
            {
                KeyAssignedButtonMod.GetComponent<RectTransform>().sizeDelta = new Vector2(60.0f, 60.0f);
            }
            else
            {
                KeyAssignedButtonMod.GetComponent<RectTransform>().sizeDelta = new Vector2(100.0f, 100.0f);
            }
        }


        if (but == -1)
        {
            KeyAssignedButton.SetActive(false);

            // With no controller button, the lock-mouse row hides the label, while every other row
            // shows <UNBOUND>.
            if (transform.GetSiblingIndex() == Consts.KEY_BINDINGS.KEY_LOCK_MOUSE) // Key desc for the mouse down look for controllerss
            {
                KeyAssignedControllerUnBound.gameObject.SetActive(false);
            }
            else
            {
                KeyAssignedControllerUnBound.text = "<UNBOUND>";
                KeyAssignedControllerUnBound.gameObject.SetActive(true);
            }
        }
        else
        {
            KeyAssignedButton.SetActive(true);
            KeyAssignedControllerUnBound.gameObject.SetActive(false);
            KeyAssignedButton.GetComponent<Image>().sprite = ThePanel.ControllerButtonImgs[ConType].TheImage[but];
            
            if (but >=3 && but <= 6)
            {
                KeyAssignedButton.GetComponent<RectTransform>().sizeDelta = new Vector2(60.0f, 60.0f);
            }
            else
            {
                // Example: button 23 with ConType 0 gets 150x150, but the same button with ConType
                // 1 gets 100x100.
                if(but == 23 && (ConType == 0 || ConType == 2)) // XboxBlue or XboxGreen - Super long L2 R2 result
                {
                    KeyAssignedButton.GetComponent<RectTransform>().sizeDelta = new Vector2(150.0f, 150.0f);
                }
                else
                    KeyAssignedButton.GetComponent<RectTransform>().sizeDelta = new Vector2(100.0f, 100.0f);
            }
        }

        // Stored after rendering, so ResetControllerButtons can replay exactly these values.
        ControllerButton = but;
        ControllerButtonMod = butMod;

    }

    // Mouse Events
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (ThePanel.SelectedKey != transform.GetSiblingIndex())
        {
            Outline.color = Globals.GUIController.GreenColor;
            Outline.sprite = Globals.GUIController.Outline5px;
            GradientImage.material = Globals.GUIController.MatGradientUILight;            
            Text.color = Globals.GUIController.OrangeLightColor;
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (ThePanel.SelectedKey != transform.GetSiblingIndex())
        {
            NormalItem();
        }
    }

    /// <summary>
    /// Starts at -1, so a first click counts as a double click only if Time.time + 1 is within
    /// Consts.DOUBLE_CLICK_TIME.
    /// </summary>
    float timeLastClicked = -1.0f;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Left)
        {
            ThePanel.ChangeTabGroup(KeyBindings.TAB_GROUPS.KEYS); // we have clicked on a RebindingsKey! We can double tap from here..
            // A double click does not update timeLastClicked. With a 0.5 window and clicks at
            // 10.0, 10.2 and 10.3, both later clicks are measured from 10.0 and both count as
            // double clicks.
            if (Time.time - timeLastClicked <= Consts.DOUBLE_CLICK_TIME)
            {
                // double tap
                DoubleClick();
            }
            else
            {
                timeLastClicked = Time.time;
                // single click
                Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);
                ClickButton();
            }            
        }
    }

    public void NormalItem()
    {
        Outline.color = Globals.GUIController.GreenColor;
        Outline.sprite = Globals.GUIController.Outline2px;
        GradientImage.material = Globals.GUIController.MatGradientUI;
        Text.color = Globals.GUIController.OrangeMediumColor;
    }

    private void DoubleClick()
    {
        ThePanel.ChangeTabGroup(KeyBindings.TAB_GROUPS.KEYS);
        // Unlike a single click, this plays no click sound and does not move the tab index or the
        // selection overlay.
        ThePanel.DisablePanel();
        ThePanel.GetBindKey(transform.GetSiblingIndex());
    }

    public void ClickButton()
    {
        // Moves the panel's tab index to the first entry of TabOrder before highlighting this row.
        ThePanel.SetTabIdx(ThePanel.TabOrder[0]);
        SelectButton();
    }

    public void SelectButton()
    {
        if (ThePanel.SelectedKey != -1)
        {
            if (ThePanel.SelectedKey != transform.GetSiblingIndex())
            {
                // Only a different previous row is reset; when the same row is reselected, its
                // styling is simply reapplied below.
                ThePanel.KeyItemsContainer.transform.GetChild(ThePanel.SelectedKey).GetComponent<KeyBindingsKeyButton>().NormalItem();
            }
        }
        ThePanel.SelectedKey = transform.GetSiblingIndex();

        Outline.sprite = Globals.GUIController.Outline5px;
        Outline.color = Globals.GUIController.OrangeLightColor;
        Text.color = Globals.GUIController.OrangeLightColor;
        GradientImage.material = Globals.GUIController.MatGradientUILight;

        ThePanel.SelectedKeyOverlay.SetActive(true);
        // With worldPositionStays false the overlay keeps its local layout, and SetAsFirstSibling
        // draws it behind the row's own children.
        ThePanel.SelectedKeyOverlay.transform.SetParent(transform, false);
        ThePanel.SelectedKeyOverlay.transform.SetAsFirstSibling();
        // The overlay is 35 units larger than the row in each dimension, so a 400x80 row gets a
        // 435x115 overlay.
        ThePanel.SelectedKeyOverlay.GetComponent<RectTransform>().sizeDelta = new Vector2(GetComponent<RectTransform>().sizeDelta.x + 35.0f, GetComponent<RectTransform>().sizeDelta.y + 35.0f);
        ThePanel.SelectedKeyOverlay.GetComponent<Image>().color = Globals.GUIController.OrangeLightColor;
    }

    /// <summary>
    /// Also recolors the shared SelectedKeyOverlay wherever it currently sits, not just this row's
    /// outline and gradient.
    /// </summary>
    public void Highlight(bool highlight)
    {
        if (highlight)
        {
            ThePanel.SelectedKeyOverlay.GetComponent<Image>().color = Globals.GUIController.OrangeLightColor;
            Outline.color = Globals.GUIController.OrangeLightColor;
            GradientImage.material = Globals.GUIController.MatGradientUILight;
        }
        else
        {
            ThePanel.SelectedKeyOverlay.GetComponent<Image>().color = Globals.GUIController.GreenColor;
            Outline.color = Globals.GUIController.GreenColor;
            GradientImage.material = Globals.GUIController.MatGradientUI;
        }
    }
}
