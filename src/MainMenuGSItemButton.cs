/*
 * Represents one saved game in the game-select list and holds a GameInfo record given through
 * SetInfo. Selecting an entry writes its dates, play time and difficulty into ThePanel's fields.
 * It also restyles the previously selected entry through ThePanel.gameButtons at
 * ThePanel.SelectedButton and moves the shared SelectedItemOverlay under itself. Selection is
 * stored as a sibling index, so an entry's position among its siblings has to match its index in
 * gameButtons. The name is an input field; when editing ends, blank or duplicate names go back to
 * the stored original, and the result is written to the database.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using UnityEngine.EventSystems;

using System;

public class MainMenuGSItemButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler 
{
	public MainMenuGameSelect ThePanel;

	public Image Background;
	public Image Outline;
	public TMP_InputField TheGameName;
	public TextMeshProUGUI TheGameDesc;
	public Image GradientImage;

	
	public class GameInfo
	{
		public int GameID;
		public int Created;
		public int LastPlayed;
		public int GameTime;
		public int GameDifficulty;
		public string OrigGameName;
		public bool DifficultyModified;
	};

	/// <summary>
	/// Null until SetInfo runs, and every member that reads it assumes it has been set.
	/// </summary>
	GameInfo gameInfo;

	public int GetGameID()
	{
		return gameInfo.GameID;
	}

	void OnEnable()
	{
		StartCoroutine(TurnOffCaretRaycastCO());
	}

	IEnumerator TurnOffCaretRaycastCO()
	{
		// The caret raycast is turned off one frame after the entry is enabled, not inside
		// OnEnable itself.
		yield return null;
		SetCaretRaycast(false);
	}

	public void SetCaretRaycast(bool value)
	{
		// The caret is looked for as the first child of the text viewport; nothing changes if that
		// child has no TMP_SelectionCaret.
		if (TheGameName.textViewport.GetChild(0).GetComponent<TMPro.TMP_SelectionCaret>())	
			TheGameName.textViewport.GetChild(0).GetComponent<TMPro.TMP_SelectionCaret>().raycastTarget = value;
	}

	public void UpdateGameDiff(int diff)
	{
		// Only the in-memory record and the panel text change here, and the modified flag lets
		// GetGameDifficultyText mark the difficulty as changed.
		gameInfo.DifficultyModified = true;
		gameInfo.GameDifficulty = diff;
		ThePanel.GameDifficulty.text = Globals.GUIController.GetGameDifficultyText(gameInfo.GameDifficulty, gameInfo.DifficultyModified);
	}

	public int GetGameCreated()
	{
		return gameInfo.Created;
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		// The selected entry is skipped so hovering over it or leaving it does not overwrite its
		// selected styling.
		if (ThePanel.SelectedButton != transform.GetSiblingIndex())
		{
			Outline.color = Globals.GUIController.GreenColor;
			Outline.sprite = Globals.GUIController.Outline5px;
			GradientImage.material = Globals.GUIController.MatGradientUILight;
			TheGameName.textComponent.color = Globals.GUIController.OrangeLightColor;

			TheGameDesc.color = Globals.GUIController.OrangeLightColor;
		}
	}
	
	public void OnPointerExit(PointerEventData eventData)
	{
		if (ThePanel.SelectedButton != transform.GetSiblingIndex())
		{
			NormalItem();
		}
	}

	/// <summary>
	/// Only a single click updates this, so a third click still within DOUBLE_CLICK_TIME of the
	/// first one also counts as a double click.
	/// </summary>
	float timeLastClicked = -1;
	public void OnPointerClick(PointerEventData eventData)
	{
		if (eventData.button == PointerEventData.InputButton.Left)
		{
			// We must go back to the selecting state
			ThePanel.ChangeTabGroup(MainMenuGameSelect.TAB_GROUPS.GAMES, false);

			// For example, with a threshold of 0.3, clicks at 10.0 and 10.25 differ by 0.25 and
			// count as a double click.
			if (Time.time - timeLastClicked <= Consts.DOUBLE_CLICK_TIME)
			{
				DoubleClick();
			}
			else
			{
				timeLastClicked = Time.time;

				Globals.SoundController.PlaySound((int)SoundController.SOUNDS.BUTTON_OTHER_2);
				ClickButton();
			}
		}
		
	}

	public void NormalItem()
	{
		Outline.color = Globals.GUIController.GreenColor;
		Outline.sprite = Globals.GUIController.Outline2px;
		GradientImage.material = Globals.GUIController.MatGradientUI;
		TheGameName.textComponent.color = Globals.GUIController.OrangeMediumColor;

		TheGameDesc.color = Globals.GUIController.OrangeMediumColor;
	}

	void DoubleClick()
	{
		// The group is set directly rather than through ChangeTabGroup, and the load acts on the
		// entry the first click selected.
		ThePanel.CurrTabGroup = MainMenuGameSelect.TAB_GROUPS.LOAD;
		ThePanel.ButtonAction();
	}

	public void ClickButton()
	{
		if (ThePanel.CurrTabGroup == MainMenuGameSelect.TAB_GROUPS.GAMES)
		{
			Outline.color = Globals.GUIController.OrangeLightColor;
		}
		SelectButton();
	}

	public void SetInfo(GameInfo newInfo)
	{
		gameInfo = newInfo;
	}

	public void SelectButton()
	{
		// Created is stored as seconds since the Unix epoch in UTC; for example, 86400 formats as
		// 02-Jan-1970 using invariant month names.
		System.DateTime time = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
		time = time.AddSeconds(gameInfo.Created);
		System.Globalization.CultureInfo invariantCulture = System.Globalization.CultureInfo.InvariantCulture;

		ThePanel.GameCreated.text = time.ToString("dd-MMM-yyyy", invariantCulture);


		// A value of 0 is shown as a blank field rather than the epoch date.
		if (gameInfo.LastPlayed == 0)
		{
			ThePanel.GameLastPlayed.text = "";
		}
		else
		{
			time = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
			time = time.AddSeconds(gameInfo.LastPlayed);

			ThePanel.GameLastPlayed.text = time.ToString("dd-MMM-yyyy", invariantCulture);
		}

		if (gameInfo.GameTime == 0)
		{
			ThePanel.GamePlayTime.text = "";
		}
		else
		{
			time = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
			time = time.AddSeconds(gameInfo.GameTime);

			// Hours come from the total span, so they can go past 24, while minutes and seconds
			// come from the date; for example, 90061 seconds shows as 25h 01m 01s.
			int hours = (int)System.TimeSpan.FromSeconds(gameInfo.GameTime).TotalHours;
			ThePanel.GamePlayTime.text = hours.ToString() + "h "
										+ string.Format("{0:D2}", time.Minute) + "m "
										+ string.Format("{0:D2}", time.Second) + "s";
			
		}

		ThePanel.GameDifficulty.text = Globals.GUIController.GetGameDifficultyText(gameInfo.GameDifficulty, gameInfo.DifficultyModified);
		
		// No game selected before, set this one
		if (ThePanel.SelectedButton == -1)
			Outline.sprite = Globals.GUIController.Outline5px;
		else if (ThePanel.SelectedButton != transform.GetSiblingIndex())
		{
			// Restores the normal look of the previously selected sibling; reselecting the same
			// entry skips this.
			ThePanel.gameButtons[ThePanel.SelectedButton].NormalItem();
		}


		ThePanel.SelectedButton = transform.GetSiblingIndex();
		Outline.sprite = Globals.GUIController.Outline5px;
		Outline.color = Globals.GUIController.OrangeLightColor;
		TheGameName.textComponent.color = Globals.GUIController.OrangeLightColor;
		TheGameDesc.color = Globals.GUIController.OrangeLightColor;
		GradientImage.material = Globals.GUIController.MatGradientUILight;

		ThePanel.SelectedItemOverlay.SetActive(true);
		ThePanel.SelectedItemOverlay.transform.SetParent(transform, false);
		// As the first sibling, the overlay is drawn behind the entry's other children; for
		// example, a 400x80 entry gets a 435x115 overlay.
		ThePanel.SelectedItemOverlay.transform.SetAsFirstSibling();
		ThePanel.SelectedItemOverlay.GetComponent<RectTransform>().sizeDelta = new Vector2(GetComponent<RectTransform>().sizeDelta.x + 35f, GetComponent<RectTransform>().sizeDelta.y + 35f);
	}

	
	/// <summary>
	/// Recolours both the shared overlay and this entry's outline, so it only looks right on the
	/// currently selected entry.
	/// </summary>
	public void Highlight(bool highlight)
	{
		if (highlight)
		{
			ThePanel.SelectedItemOverlay.GetComponent<UnityEngine.UI.Image>().color = Globals.GUIController.OrangeLightColor;
			Outline.color = Globals.GUIController.OrangeLightColor;
		}
		else
		{
			ThePanel.SelectedItemOverlay.GetComponent<UnityEngine.UI.Image>().color = Globals.GUIController.GreenColor;
			Outline.color = Globals.GUIController.GreenColor;
		}
	}

	public void CancelInput()
	{
		string origGameName = gameInfo.OrigGameName;
		// The original name is restored and still saved, so the database ends up holding
		// OrigGameName.
		TheGameName.DeactivateInputField(false);
		TheGameName.text = origGameName;

		SaveName();
	}

	/// <summary>
	/// Both checks always run; a blank name is first reset to the original, and the duplicate check
	/// then compares that original.
	/// </summary>
	public void endEditDelegate()
	{
		SetCaretRaycast(false);

		// Check for blank name
		if (TheGameName.text.Trim() == "")
		{
			TheGameName.text = gameInfo.OrigGameName;
			ThePanel.DisablePanel();

			
			Globals.GUIController.DisplayModalInfo("Game name cannot be blank.",
										new string[1] {"OK"},
										new System.Action[1] {() => { ThePanel.EnablePanel(); }},
										0, 0, 0);
			
		}

		// Check for same name
		for (int i = 0; i < transform.parent.childCount; ++i)	// goes through every item in parent object
		{
			// Skips this entry by sibling index and skips any child that is not a list item.
			if (transform.parent.GetChild(i).GetComponent<MainMenuGSItemButton>() && transform.GetSiblingIndex() != i)
			{
				// The comparison is exact and case-sensitive, so a name that differs only in
				// letter case is accepted.
				if (TheGameName.text == transform.parent.GetChild(i).GetComponent<MainMenuGSItemButton>().TheGameName.text)
				{
					TheGameName.text = gameInfo.OrigGameName;
					ThePanel.DisablePanel();
					
					Globals.GUIController.DisplayModalInfo("That name is used for another game, please enter a different one.",
												new string[1] {"OK"},
												new System.Action[1] {() => { ThePanel.EnablePanel(); }},
												0, 0, 0);
				}

			}
		}
		
		// Runs after both checks; a rejected name has already been reset to OrigGameName, so that
		// is what is stored, and what a later rejected name goes back to.
		SaveName();
		gameInfo.OrigGameName = TheGameName.text;

		ThePanel.interceptKeypress = true;
	}

	/// <summary>
	/// Writes only the GameName field, for the row whose id is this entry's GameID.
	/// </summary>
	void SaveName()
	{
		// Save to database
		Globals.DataStoreDB.TableUpdateData(Consts.DB_INFO.Tables.GameData, new DataStoreDB.DataFields.GameData() { GameName = TheGameName.text },
											gameInfo.GameID, -1);
	}
}
