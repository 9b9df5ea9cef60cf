/*
 * Drives a modal statistics panel: OpenWindow shows it and selects the entry for the current
 * world, Update turns keyboard and controller input into moves between entries 0 to 4 and a close
 * button, and StatsSelectPlanet sums per-world counts from the data stores into the labels. Entry
 * index p lives at PlanetContainer child p+1. SelectedPlanet, SelectedPlanetID and
 * closeButtonSelected are shared with StatisticsPlanet and StatisticsButton, which call back into
 * this class. An entry whose PlanetID is -1 sums every world and also shows ship time and ransom
 * progress.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System;

public class Statistics : MonoBehaviour
{
	/// <summary>
	/// Blocking overlay shown by DisablePanel and hidden by EnablePanel; both also toggle this
	/// component, so Update stops reading input while the overlay is up.
	/// </summary>
	public GameObject PanelDisable;

    /// <summary>
    /// Holds the selectable entries; entry index p is child p+1, so child 0 is not used as an entry
    /// and index 4 is child 5.
    /// </summary>
    public GameObject PlanetContainer;
    public TextMeshProUGUI WorldName;
    public TextMeshProUGUI Difficulty;
    /// <summary>
    /// Parallel label arrays indexed by stat row; StatsSelectPlanet writes rows 0 to 23 of
    /// TheStatsValue and rows 0 to 13 of the total and percentage arrays, so they must be at least
    /// that long.
    /// </summary>
    public TextMeshProUGUI[] TheStatsValue;
    public TextMeshProUGUI[] TheStatsTotal;
    public TextMeshProUGUI[] TheStatsPerc;

    public TextMeshProUGUI PlayTimeStatH;
    public TextMeshProUGUI PlayTimeStatM;
    public TextMeshProUGUI PlayTimeStatS;
    /// <summary>
    /// Shown only for the entry with PlanetID -1; RansomCont follows the same rule.
    /// </summary>
    public GameObject ShipTimeCont;
    public TextMeshProUGUI ShipTimeStatH;
    public TextMeshProUGUI ShipTimeStatM;
    public TextMeshProUGUI ShipTimeStatS;

    public GameObject RansomCont;
    public TextMeshProUGUI RansomValue;
    public TextMeshProUGUI RansomValueTotal;
    public TextMeshProUGUI RansomValuePerc;

    public TextMeshProUGUI HealthPickupVal;
    public TextMeshProUGUI OxygenPickupVal;
    public TextMeshProUGUI MineralPickupVal;

    public StatisticsButton TheCloseButton;

    /// <summary>
    /// True while keyboard or controller focus is on the close button; SelectedPlanet is then -1.
    /// </summary>
    bool closeButtonSelected;

    /// <summary>
    /// PlanetID of the chosen entry, read from its StatisticsPlanet; -1 means all worlds are
    /// summed.
    /// </summary>
    public int SelectedPlanetID = -1;
    /// <summary>
    /// Index of the chosen entry (child index minus 1); -1 before the first selection and while the
    /// close button has focus.
    /// </summary>
    public int SelectedPlanet = -1;
    /// <summary>
    /// Written by StatisticsPlanet on pointer enter and exit; -1 when the pointer is over no entry.
    /// </summary>
    public int MouseOverPlanet = -1;

    void Update()
	{
        // Escape, controller cancel, the stat-window binding or controller button 0 closes the
        // panel; the checks below still run for the rest of this frame.
        if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Escape) || Globals.GUIController.InputNavUI_GetControllerCancelUpDown() || Globals.GUIController.InputCheckDown(Consts.KEY_BINDINGS.KEY_STAT_WINDOW) || Globals.GUIController.InputNavUI_GetControllerDown(0))
        {
            CloseWindow();
        }

        // Forward move: Tab without Shift, Right arrow or RB. Shift is tested explicitly so that
        // Shift+Tab is left to the backward block.
        if ((!Input.GetKey(KeyCode.LeftShift) && !Input.GetKey(KeyCode.RightShift) && Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Tab)) || Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.RightArrow, false, false, false, true) || Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.RB))
        { // down 
            // Below the last index the next entry is child SelectedPlanet+2, i.e. index
            // SelectedPlanet+1; from the close button (-1) Tab lands on index 0. Right arrow and
            // RB do nothing while the close button has focus, because only Tab clears that focus
            // first.
            if (SelectedPlanet < 4)
            {
                if (!Input.GetKey(KeyCode.LeftShift) && !Input.GetKey(KeyCode.RightShift) && Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Tab) && closeButtonSelected) UnSelectClose();

                if (!closeButtonSelected) PlanetContainer.transform.GetChild(SelectedPlanet+2).GetComponent<StatisticsPlanet>().SelectItem();
            }
            else // down to close button
            {
                // Only Tab wraps from the last entry to the close button; Right arrow and RB stop
                // at index 4.
                if (!Input.GetKey(KeyCode.LeftShift) && !Input.GetKey(KeyCode.RightShift) && Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Tab))
                {
                    // UnSelectItem restyles the panel's SelectedPlanet entry rather than the child
                    // it is called on, so calling it on child 4 still resets index 4 (child 5).
                    PlanetContainer.transform.GetChild(SelectedPlanet).GetComponent<StatisticsPlanet>().UnSelectItem();
                    closeButtonSelected = true;
                    TheCloseButton.Highlight(true);
                    // -1 marks that no entry has focus, so the next forward Tab starts again at
                    // index 0.
                    SelectedPlanet = -1;
                }
            }
        }

        // && binds tighter than ||, so this reads as (Shift and Tab) or Left arrow or LB.
        if ((Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift)) && Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Tab) || Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.LeftArrow, false, false, false, true) || Globals.GUIController.InputNavUI_GetControllerDown(Consts.CONTROLLERS.BUTTON.LB))
        { // go up
            // Shift+Tab from the close button wraps to the last entry. The return matters: without
            // it SelectedPlanet would now be 4 and the branch below would step straight on to
            // index 3 on the same key press.
            if ((Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift)) && Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Tab) && closeButtonSelected)
            {
                UnSelectClose();
                SelectedPlanet = 4;
                PlanetContainer.transform.GetChild(5).GetComponent<StatisticsPlanet>().SelectItem();
                return;
            }

            // Child SelectedPlanet is index SelectedPlanet-1, the previous entry; e.g. from index
            // 3 this selects child 3, which is index 2.
            if (SelectedPlanet > 0)
            {
                if (!closeButtonSelected) PlanetContainer.transform.GetChild(SelectedPlanet).GetComponent<StatisticsPlanet>().SelectItem();
            }
            else // up to close
            {
                // At index 0 only Shift+Tab moves on to the close button; Left arrow and LB stop
                // there.
                if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
                {
                    if (Globals.GUIController.InputNavUI_GetKeyDown(KeyCode.Tab))
                    {
                        // Child SelectedPlanet+1 is the current entry; UnSelectItem resets the
                        // panel's SelectedPlanet entry either way.
                        PlanetContainer.transform.GetChild(SelectedPlanet+1).GetComponent<StatisticsPlanet>().UnSelectItem();
                        closeButtonSelected = true;
                        TheCloseButton.Highlight(true);
                        SelectedPlanet = -1;
                    }
                }
            }
        }

        // Home and End jump straight to index 0 (child 1) and index 4 (child 5).
        if (Input.GetKeyDown(KeyCode.Home))
        {
            PlanetContainer.transform.GetChild(1).GetComponent<StatisticsPlanet>().SelectItem();
        }
        if (Input.GetKeyDown(KeyCode.End))
        {
            PlanetContainer.transform.GetChild(5).GetComponent<StatisticsPlanet>().SelectItem();
        }

        // A keyboard or mouse click acts here only when the close button has keyboard focus;
        // clicks on entries go through StatisticsPlanet.
        if (Globals.GUIController.KeyBoardMouseClick())
        {
            if (closeButtonSelected) CloseWindow();
        }
    }

    /// <summary>
    /// Called by OpenWindow and by StatisticsPlanet on click, so the close button loses its
    /// highlight when focus returns to an entry.
    /// </summary>
    public void UnSelectClose()
    {
        TheCloseButton.Highlight(false);
        closeButtonSelected = false;
    }

    /// <summary>
    /// Shows the panel modally and re-enables input. It then selects the entry for the current
    /// world, or for the teleporter's selected planet when CurrWorldID is -1, and that selection
    /// fills every stat label through StatsSelectPlanet.
    /// </summary>
    public void OpenWindow()
    {
        gameObject.SetActive(true);
        EnablePanel();

        Globals.GUIController.ModalShow(gameObject);
        UnSelectClose();
        GetComponent<PanelBackground>().CalcBackground();

        // Maps a world ID (0..3) to a selection index 0..3; each index is +1 for the child, so
        // index 4 (the "All" entry at child 5) is never picked here. In the ship (CurrWorldID -1)
        // the teleporter's selected planet is used instead.
        int[] worlds={3, 1, 0, 2};
        // E.g. CurrWorldID 1 gives worlds[1] = 1 and selects child 2; CurrWorldID 0 gives 3 and
        // selects child 4.
        int whichWorld = Globals.DataStoreGeneral.CurrWorldID==-1? worlds[Globals.ShipTeleporter.SelectedPlanetID]:worlds[Globals.DataStoreGeneral.CurrWorldID];
        PlanetContainer.transform.GetChild(whichWorld+1).GetComponent<StatisticsPlanet>().SelectItem();

        Difficulty.text = Globals.GUIController.GetGameDifficultyText(Globals.DataStoreGeneral.DifficultyLevel, Globals.DataStoreGeneral.ModifiedDifficulty);
    }

    public void CloseWindow()
    {
        // Unpauses only when CurrWorldID is not -1, i.e. when the panel was opened inside a world.
        if (Globals.DataStoreGeneral.CurrWorldID != -1) Globals.LevelController.UnPauseGame();

        gameObject.SetActive(false);
        Globals.GUIController.ModalHide();
        Globals.GUIController.PanelClosed();
        // TutorialStage is bumped to 5 before the dialogue is shown, so later closes skip this
        // tutorial step.
        if (Globals.DataStoreGeneral.TutorialStage == 4)
        {
            Globals.DataStoreGeneral.TutorialStage++;
            Globals.GUIController.DisplayPanelArgs(Consts.GUI_PANELS.MSG_DIALOGUE, Consts.UI_INFO.GAME_MSGS.AI_FULL_SCREEN.TYPES.TUTORIAL_05);
            Globals.DataStorePirateMessages.IssueMsg(Consts.UI_INFO.GAME_MSGS.MSG.TUTORIAL_05_AI, false, true);
        }
    }

	/// <summary>
	/// With enabled false, Unity stops calling Update, so input is ignored while the overlay is
	/// shown.
	/// </summary>
	void DisablePanel()
	{ // disable panel to prevent other actions
		enabled = false;
		PanelDisable.SetActive(true);
	}

	/// <summary>
	/// OpenWindow calls this, so a panel that was left disabled accepts input again when reopened.
	/// </summary>
	void EnablePanel()
	{ // enable panel to allow other actions
		enabled = true;
		PanelDisable.SetActive(false);
	}


    /// <summary>
    /// Selects index 0 through StatsSelectPlanet, which rewrites every label and sets
    /// SelectedPlanet and SelectedPlanetID without restyling the entries. It then reports whether
    /// rows 2 to 6 (artefacts, gases, consumables, gems, fossils) show found equal to total. The
    /// comparison is made on the formatted label text, not on the numbers.
    /// </summary>
    public bool GotAllDemoItems()
    {
        StatsSelectPlanet(0);
        return TheStatsValue[2].text == TheStatsTotal[2].text && 
            TheStatsValue[3].text == TheStatsTotal[3].text && 
            TheStatsValue[4].text == TheStatsTotal[4].text && 
            TheStatsValue[5].text == TheStatsTotal[5].text && 
            TheStatsValue[6].text == TheStatsTotal[6].text;
    }


    /// <summary>
    /// Records entry p as selected, then sums either every world's stats (PlanetID -1) or one
    /// world's stats into float arrays and writes them to the labels. It does not restyle entries;
    /// StatisticsPlanet.SelectItem does that and calls this method.
    /// </summary>
    public void StatsSelectPlanet(int p)
    {
        SelectedPlanetID = PlanetContainer.transform.GetChild(p+1).GetComponent<StatisticsPlanet>().PlanetID;
        SelectedPlanet = p;

        if (SelectedPlanetID == -1) WorldName.text = "All"; else WorldName.text = Consts.INVENT.ITEM_PLANET_TEXT.DESC[SelectedPlanetID];

        if (SelectedPlanetID == -1)
        {
            ShipTimeCont.SetActive(true);
            RansomCont.SetActive(true);
        }
        else
        {
            ShipTimeCont.SetActive(false);
            RansomCont.SetActive(false);
        }

        // One slot per value label; rows 0 to 13 also get a total, while rows 14 and up are plain
        // counts.
        float[] StatsValue = new float[TheStatsValue.Length];
        float[] StatsTotal = new float[TheStatsValue.Length];


        float PlayTime = 0;

        int HealthBonusTotal = 0;
        int OxygenBonusTotal = 0;


        // Each world index i is visited; doStats limits the sums to i == SelectedPlanetID unless
        // all worlds are shown.
        for (int i = 0; i < Consts.NUM_OF_PLANETS; i++)
        {
            bool doStats = false;

            if (SelectedPlanetID == -1) doStats = true;
            else if (i == SelectedPlanetID) doStats = true;

            if (doStats)
            {
                // Blocks seen & mined 
                StatsValue[0] += Globals.DataStoreStats.NumBlocksSeen[i];
                // The blocks-seen total is the level area, e.g. a 40 by 30 level adds 1200; worlds
                // flagged in TERRATOR_LEVEL add a second area further down.
                StatsTotal[0] += Consts.LEVELS.LEVEL_SIZE[i].x * Consts.LEVELS.LEVEL_SIZE[i].y;
                StatsValue[1] += Globals.DataStoreStats.NumBlocksMined[i];
                StatsTotal[1] += Globals.DataStoreStats.NumBlocksCanMine[i];


                // Rows 2 to 6 each sum GetWorldFound and GetWorldCount over every item of one type
                // for world i.
                for (int item = 0; item < Globals.DataStoreInventory.GetItemsCount(Consts.INVENT.ITEM_TYPES.ARTEFACT); item++)
                {
                    StatsValue[2] += Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.ARTEFACT, item).GetWorldFound(i);
                    StatsTotal[2] += Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.ARTEFACT, item).GetWorldCount(i);
                }

                for (int item = 0; item < Globals.DataStoreInventory.GetItemsCount(Consts.INVENT.ITEM_TYPES.GAS); item++)
                {
                    StatsValue[3] += Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.GAS, item).GetWorldFound(i);
                    StatsTotal[3] += Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.GAS, item).GetWorldCount(i);
                }

                for (int item = 0; item < Globals.DataStoreInventory.GetItemsCount(Consts.INVENT.ITEM_TYPES.CONSUMABLE); item++)
                {
                    StatsValue[4] += Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.CONSUMABLE, item).GetWorldFound(i);
                    StatsTotal[4] += Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.CONSUMABLE, item).GetWorldCount(i);
                }

                for (int item = 0; item < Globals.DataStoreInventory.GetItemsCount(Consts.INVENT.ITEM_TYPES.GEM); item++)
                {
                    StatsValue[5] += Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.GEM, item).GetWorldFound(i);
                    StatsTotal[5] += Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.GEM, item).GetWorldCount(i);
                }

                for (int item = 0; item < Globals.DataStoreInventory.GetItemsCount(Consts.INVENT.ITEM_TYPES.FOSSIL); item++)
                {
                    StatsValue[6] += Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.FOSSIL, item).GetWorldFound(i);
                    StatsTotal[6] += Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.FOSSIL, item).GetWorldCount(i);
                }


                // keys: the teleporter tokens
                for (int item = 0; item < Globals.DataStoreInventory.GetItemsCount(Consts.INVENT.ITEM_TYPES.TELEPORTER_TOKEN); item++)
                {
                    StatsValue[7] += Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.TELEPORTER_TOKEN, item).GetWorldFound(i);
                    StatsTotal[7] += Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.TELEPORTER_TOKEN, item).GetWorldCount(i);
                }


                // snippets: the relics
                StatsValue[8] +=
                    Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.RELICS, Consts.INVENT.ITEM_NAMES.RELICS.RELIC_AURA).GetWorldFound(i) +
                    Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.RELICS, Consts.INVENT.ITEM_NAMES.RELICS.RELIC_TARTARUS).GetWorldFound(i) +
                    Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.RELICS, Consts.INVENT.ITEM_NAMES.RELICS.RELIC_METIS).GetWorldFound(i) +
                    Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.RELICS, Consts.INVENT.ITEM_NAMES.RELICS.RELIC_LELANTOS).GetWorldFound(i);
                // Row 8 counts only these four relics, not every item of the RELICS type.
                StatsTotal[8] +=
                    Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.RELICS, Consts.INVENT.ITEM_NAMES.RELICS.RELIC_AURA).GetWorldCount(i) +
                    Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.RELICS, Consts.INVENT.ITEM_NAMES.RELICS.RELIC_TARTARUS).GetWorldCount(i) +
                    Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.RELICS, Consts.INVENT.ITEM_NAMES.RELICS.RELIC_METIS).GetWorldCount(i) +
                    Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.RELICS, Consts.INVENT.ITEM_NAMES.RELICS.RELIC_LELANTOS).GetWorldCount(i);

                // teleporters
                StatsValue[9] += Globals.DataStoreStats.NumTeleportersSeen[i];
                StatsTotal[9] += Globals.DataStoreStats.NumTeleporters[i];

                // oxygen stations
                StatsValue[10] += Globals.DataStoreStats.NumOxygenStationsSeen[i];
                StatsTotal[10] += Globals.DataStoreStats.NumOxygenStations[i];

                // escape artefacts: the three madness boosts
                StatsValue[11] +=
                    Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.CONSUMABLE, Consts.INVENT.ITEM_NAMES.CONSUMABLES.MINING_MADNESS).GetWorldFound(i) +
                    Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.CONSUMABLE, Consts.INVENT.ITEM_NAMES.CONSUMABLES.INVINCIBILITY_MADNESS).GetWorldFound(i) +
                    Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.CONSUMABLE, Consts.INVENT.ITEM_NAMES.CONSUMABLES.EXPLOSIVE_MADNESS).GetWorldFound(i);
                // Row 11 likewise counts only the three named consumables, which are also included
                // in row 4.
                StatsTotal[11] +=
                    Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.CONSUMABLE, Consts.INVENT.ITEM_NAMES.CONSUMABLES.MINING_MADNESS).GetWorldCount(i) +
                    Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.CONSUMABLE, Consts.INVENT.ITEM_NAMES.CONSUMABLES.INVINCIBILITY_MADNESS).GetWorldCount(i) +
                    Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.CONSUMABLE, Consts.INVENT.ITEM_NAMES.CONSUMABLES.EXPLOSIVE_MADNESS).GetWorldCount(i);

                // Doors, puzzles
                StatsValue[12] += Globals.DataStoreStats.NumDoorsUnlocked[i];
                // Row 12 sets doors unlocked against the button count.
                StatsTotal[12] += Globals.DataStoreStats.NumButtons[i];
                StatsValue[13] += Globals.DataStoreStats.NumPuzzlesCompleted[i];
                StatsTotal[13] += Globals.DataStoreStats.NumPuzzles[i];

                // Rows 14 to 23 have no total; the display loop writes only their values.
                StatsValue[14] += Globals.DataStoreStats.NumTimesResetPuzzle[i];

                StatsValue[15] += Globals.DataStoreStats.NumTimesDied[i];
                StatsValue[16] += Globals.DataStoreStats.NumTimesEaten[i];
                StatsValue[17] += Globals.DataStoreStats.NumTimesTeleportedUp[i];

                StatsValue[18] += Globals.DataStoreStats.NumOxygenBoost[i];

                StatsValue[19] += Globals.DataStoreStats.NumPickupHealth[i];
                StatsValue[20] += Globals.DataStoreStats.NumPickupOxygen[i];

                StatsValue[21] += Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.PHYS_OBJECT, Consts.INVENT.ITEM_NAMES.PHYS_OBJECTS.ROBINIUM).GetWorldFound(i);
                StatsValue[22] += Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.PHYS_OBJECT, Consts.INVENT.ITEM_NAMES.PHYS_OBJECTS.WOWIUM).GetWorldFound(i);

                StatsValue[23] += Globals.DataStoreStats.NumEnemiesKilled[i];

                // Total time playing
                PlayTime += Globals.DataStoreStats.GetPlayTime(i);

                // The bonus is pickups collected times that world's pickup value, e.g. 3 health
                // pickups worth 10 each give 30, shown as (30).
                HealthBonusTotal += Globals.DataStoreStats.NumPickupHealth[i] * Globals.DataStoreInventory.PickupValue(Consts.PICKUPS.TYPES.MINI_HEALTH, i);
                OxygenBonusTotal += Globals.DataStoreStats.NumPickupOxygen[i] * Globals.DataStoreInventory.PickupValue(Consts.PICKUPS.TYPES.MINI_OXYGEN, i);

                // Adds the TERRATOR_LEVEL_SIZE area to row 0, so the blocks-seen total covers both
                // maps of that world.
                if (Consts.LEVELS.TERRATOR_LEVEL[i])
                {
                    StatsTotal[0] += Consts.LEVELS.TERRATOR_LEVEL_SIZE[i].x * Consts.LEVELS.TERRATOR_LEVEL_SIZE[i].y;
                }
            }
        }


        for (int i = 0; i < StatsValue.Length; i++)
        {
            // Rows 0 to 13 show value, total and a truncated percentage, e.g. 37 of 120 is 30.83
            // and is shown as 30%. Zero found gives 0% without dividing, and a zero total forces
            // 100%, overriding whatever the division produced.
            if (i <= 13)
            {
                int perc = 0;
                if (StatsValue[i] != 0) perc = (int)(StatsValue[i] / StatsTotal[i] * 100);
                if (StatsTotal[i] == 0) perc = 100;

                TheStatsValue[i].text = Utils.FormatNumber(StatsValue[i]);
                TheStatsTotal[i].text = Utils.FormatNumber(StatsTotal[i]);
                TheStatsPerc[i].text = "(" + perc + "%)";
            }
            else TheStatsValue[i].text = Utils.FormatNumber(StatsValue[i]);
        }

        HealthPickupVal.text = "(" + (HealthBonusTotal) + ")";
        OxygenPickupVal.text = "(" + (OxygenBonusTotal) + ")";


        // The seconds are added to the Unix epoch so that DateTime splits them into parts, and
        // whole days become hours through (Day - 1) * 24. E.g. 93784 s is day 2 at 02:03:04 and is
        // shown as 26, 03, 04.
        DateTime theDay = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        theDay = theDay.AddSeconds(PlayTime);

        PlayTimeStatH.text = ((theDay.Day - 1) * 24 + theDay.Hour).ToString();
        PlayTimeStatM.text = String.Format("{0:D2}", theDay.Minute);
        PlayTimeStatS.text = String.Format("{0:D2}", theDay.Second);

        // Ship time is formatted the same way whichever entry is chosen; its container is visible
        // only for the all-worlds entry.
        theDay = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        theDay = theDay.AddSeconds(Globals.DataStoreGeneral.GetShipTime());

        ShipTimeStatH.text = ((theDay.Day - 1) * 24 + theDay.Hour).ToString();
        ShipTimeStatM.text = String.Format("{0:D2}", theDay.Minute);
        ShipTimeStatS.text = String.Format("{0:D2}", theDay.Second);


        RansomValue.text = Utils.FormatNumber(Globals.DataStorePirateList.GetRansomTotalItemsGot());
        RansomValueTotal.text = Utils.FormatNumber(Globals.DataStorePirateList.GetRansomTotalItems());
        // Shown to one decimal place, e.g. 7 of 12 items gives 58.3%.
        float ransomPerc = (float)Globals.DataStorePirateList.GetRansomTotalItemsGot() / (float)Globals.DataStorePirateList.GetRansomTotalItems() * 100;
        RansomValuePerc.text = "(" + ransomPerc.ToString("F1") + "%)";
    }
}
