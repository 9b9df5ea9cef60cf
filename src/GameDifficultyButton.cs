/*
 * Drives one button of the difficulty dialog, handling its hover, click and focus looks and the
 * choosing of a difficulty, and writes focus and choice back into the owning GameDifficulty.
 * SelectButton moves focus and syncs the dialog's tab index through SetTabGRoup. SetButton makes
 * this button the chosen difficulty and updates the description text. Difficulty buttons
 * (ButtonType 0-4) are chosen on click, while START, CANCEL and CLOSE hand off to
 * GameDifficulty.ButtonAction.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GameDifficultyButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{

    public GameDifficulty GameDifficulty;
    public Image Background;
    public Image Outline;
    public TextMeshProUGUI Text;
    public Image GradientImage;
    /// <summary>
    /// A GameDifficulty.BUTTONS id, compared against selectedButton and selectedDifficultLevel.
    /// </summary>
    public int ButtonType;

    /// <summary>
    /// Time.time of the last left click, for double-click detection.
    /// </summary>
    private float timeLastClicked = -1f;
    // in this script, EventSystem related function, like OnPointerEnter(), OnPointerExit() and OnPointerClick(), have always been triggered first by controller, mouse and then keyboard,
    //     so non-necessary OnXxx() like OnSelect() and OnDeselect() become redundant

    public void OnPointerEnter(PointerEventData eventData)
    {
        if ( ButtonType== GameDifficulty.selectedDifficultLevel )
            return;     // skip highlight as it is already so

        // CLOSE is styled through its own Image color instead of outline and gradient.
        if (ButtonType == GameDifficulty.BUTTONS.CLOSE)
            GetComponent<Image>().color = Globals.GUIController.GreenColor;
        else
        {
            Outline.sprite = Globals.GUIController.Outline5px;
            GradientImage.material = Globals.GUIController.MatGradientUILight;
            Text.color = Globals.GUIController.OrangeLightColor;
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (ButtonType == GameDifficulty.selectedDifficultLevel)
            Outline.sprite = Globals.GUIController.Outline2px;
        else if (ButtonType == GameDifficulty.BUTTONS.CLOSE)
            GetComponent<Image>().color = Globals.GUIController.GreenDisabledColor;
        else
        {
            Outline.sprite = Globals.GUIController.Outline2px;
            Text.color = Globals.GUIController.OrangeMediumColor;
            // The focused button keeps its light gradient after the pointer leaves.
            if (ButtonType != GameDifficulty.selectedButton)
                GradientImage.material = Globals.GUIController.MatGradientUI;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Left)
        {
            // ClickButton runs first, so the first click of a double-click has already made this
            // difficulty the chosen one before START is clicked.
            ClickButton();

            // Double-Click on a difficulty
            if (ButtonType <= GameDifficulty.BUTTONS.INSANE && Time.time - timeLastClicked <= Consts.DOUBLE_CLICK_TIME)
                GameDifficulty.GameDifficultyButtons[GameDifficulty.BUTTONS.START].ClickButton();

            timeLastClicked = Time.time;
        }
    }

    public void ClickButton()
    {
        // Focus moves here first; difficulty buttons then become the chosen one, while the others
        // run the dialog action, which plays its own click sound.
        SelectButton();
        if (ButtonType <= GameDifficulty.BUTTONS.INSANE)
        {
            Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_CLICK_GENERAL);
            SetButton();
        }
        else
            GameDifficulty.ButtonAction();
        if (ButtonType !=GameDifficulty.BUTTONS.CLOSE)
            Outline.color = Globals.GUIController.OrangeLightColor;
    }

    public void UnSelectButton()
    {
        Outline.color = Globals.GUIController.GreenColor;
        // The chosen difficulty keeps its chosen gradient when focus leaves.
        if (ButtonType != GameDifficulty.selectedDifficultLevel)
            GradientImage.material = Globals.GUIController.MatGradientUI;
    }

    public void SelectButton()
    {
        // Unselects the previously focused button; CLOSE is skipped because its look is handled by
        // the pointer events.
        if (GameDifficulty.selectedButton != -1 && GameDifficulty.selectedButton != GameDifficulty.BUTTONS.CLOSE)
            GameDifficulty.GameDifficultyButtons[GameDifficulty.selectedButton].UnSelectButton();
        GameDifficulty.selectedButton = ButtonType;
        if (ButtonType != GameDifficulty.BUTTONS.CLOSE)
        {
            SetTabGRoup();
            Outline.color = Globals.GUIController.OrangeLightColor;
            if (ButtonType != GameDifficulty.selectedDifficultLevel)
                GradientImage.material = Globals.GUIController.MatGradientUILight;
        }
    }

    public void UnSetButton()
    {
        GradientImage.material = Globals.GUIController.MatGradientUI;
        GetComponent<ControllerButtonController>().SetSelected(false);
    }

    /// <summary>
    /// Maps button ids to TAB_GROUPS ids: the same for 0-4, shifted by one for START (5 to 6) and
    /// CANCEL (6 to 7), because tab slot 5 is the skip-tutorial toggle. CLOSE has no tab slot and
    /// is left out.
    /// </summary>
    private void SetTabGRoup()
    {
        switch (ButtonType)
        {
            case GameDifficulty.BUTTONS.ZEN_MODE:
                GameDifficulty.ChangeTabGroup(GameDifficulty.TAB_GROUPS.ZEN_MODE, false);
                break;
            case GameDifficulty.BUTTONS.EASY:
                GameDifficulty.ChangeTabGroup(GameDifficulty.TAB_GROUPS.EASY, false);
                break;
            case GameDifficulty.BUTTONS.NORMAL:
                GameDifficulty.ChangeTabGroup(GameDifficulty.TAB_GROUPS.NORMAL, false);
                break;
            case GameDifficulty.BUTTONS.HARD:
                GameDifficulty.ChangeTabGroup(GameDifficulty.TAB_GROUPS.HARD, false);
                break;
            case GameDifficulty.BUTTONS.INSANE:
                GameDifficulty.ChangeTabGroup(GameDifficulty.TAB_GROUPS.INSANE, false);
                break;
            case GameDifficulty.BUTTONS.START:
                GameDifficulty.ChangeTabGroup(GameDifficulty.TAB_GROUPS.START, false);
                break;
            case GameDifficulty.BUTTONS.CANCEL:
                GameDifficulty.ChangeTabGroup(GameDifficulty.TAB_GROUPS.CANCEL, false);
                break;
        }
    }

    public void SetButton()
    {
        // Clears the previously chosen button first; if that is this button, it is set again
        // below.
        GameDifficulty.GameDifficultyButtons[GameDifficulty.selectedDifficultLevel].UnSetButton();
        GameDifficulty.selectedDifficultLevel = ButtonType;
        // In controller mode only the ControllerButtonController flag marks the choice, not the
        // gradient.
        if (!Globals.DataStoreGeneral.IsControllerActive())
            GradientImage.material = Globals.GUIController.MatGradientUIGameDiff;
        // The game level from ConvertButtonToLevel is the text index, e.g. EASY (1) gives 0.
        GameDifficulty.DiffText.text = Consts.UI_INFO.GAME_DIFFICULTY_TEXT[GameDifficulty.ConvertButtonToLevel(ButtonType)];
        GetComponent<ControllerButtonController>().SetSelected(true);
    }
}
