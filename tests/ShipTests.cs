using UnityEngine;
using Xunit;

public class ShipTests : GameTest
{
    // A new game on Normal, on the ship
    void NewGame(bool skipTutorial)
    {
        Start();
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/Normal");
        if (skipTutorial)
        {
            Run("click Canvas/GameDifficulty/SkipTutorial");
        }
        Run("click Canvas/GameDifficulty/Start", "wait 1");
    }

    static bool Shown(int panel)
    {
        WheelController wheel = Globals.ShipComputer.TheWheelController.GetComponent<WheelController>();
        return wheel.CurrSelected == panel && wheel.panels[panel].GetComponent<CanvasGroup>().alpha == 1f;
    }

    [Fact]
    public void KeysAndSegmentsTurnTheWheelToEachPanel()
    {
        NewGame(true);
        Assert.True(Shown((int)Framework.SHIP_PANELS.TELEPORTER));
        Assert.True(Globals.ShipTeleporter.enabled);

        Run("key B", "wait 2");
        Assert.True(Shown((int)Framework.SHIP_PANELS.INVENTORY));
        Assert.True(Globals.ShipInventory.enabled);
        Assert.False(Globals.ShipTeleporter.enabled);
        Run("key M", "wait 2");
        Assert.True(Shown((int)Framework.SHIP_PANELS.NETWORK));
        Assert.True(Globals.ShipNetwork.enabled);
        Run("key C", "wait 2");
        Assert.True(Shown((int)Framework.SHIP_PANELS.CUSTOMIZE));
        Assert.True(Globals.ShipCustomize.enabled);
        Run("key T", "wait 2");
        Assert.True(Shown((int)Framework.SHIP_PANELS.TELEPORTER));
        Run("click Canvas/ShipComputer/TheWheelController/Customize", "wait 2");
        Assert.True(Shown((int)Framework.SHIP_PANELS.CUSTOMIZE));

        // A build item selects its upgrade, a material selects it in the inventory
        Assert.Contains("Canvas/ShipComputer/ShipCustomize/TheItemName: \"Power Upgrade 1\"", Run("click Canvas/ShipComputer/ShipCustomize/BuildItem", "wait 2"));
        // and a key pressed while the wheel turns there waits for it
        Assert.Contains("Canvas/ShipComputer/ShipInventory/TheItemName: \"Deranium\"", Run("click Canvas/ShipComputer/ShipCustomize/Material", "key T", "wait 2"));
        Assert.True(Shown((int)Framework.SHIP_PANELS.INVENTORY));
    }

    [Fact]
    public void ALockedSegmentShowsItsHint()
    {
        NewGame(false);
        Run("key Return");
        Assert.Contains("Canvas/InfoBox/Text: \"Let's teleport to Metis first.\"", Run("key B", "wait 1"));
        Run("key Return");
        Assert.Contains("Canvas/InfoBox/Text: \"Let's teleport down to the planet first.\"", Run("key C", "wait 1"));
        Assert.True(Shown((int)Framework.SHIP_PANELS.TELEPORTER));
    }

    const string Rows = "Canvas/MainMenuGameSelect/GameSelectList/GameButtonPrefab(Clone)";

    // Loads the save in the given row of the game list
    string Load(int row)
    {
        return Run("click Canvas/MainMenu/LoadGame", $"click {Rows}[{row}]", "click Canvas/MainMenuGameSelect/LoadButton", "wait 1");
    }

    // Closes the dialogue, teleports down to Metis, saves and exits, and loads the game again
    string TripDown()
    {
        Run("key Return", "click Canvas/ShipComputer/ShipTeleporter/TeleportButton", "wait 1", "key Escape", "click Canvas/EscMenu/SaveExit", "frames 2");
        return Load(0);
    }

    static bool Locked(int panel)
    {
        return Globals.ShipComputer.TheWheelController.transform.GetChild(panel).GetComponent<WheelButton>().IsLocked();
    }

    [Fact]
    public void TheTutorialRunsFromANewGameToTheStatistics()
    {
        Start();
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/Start");
        Assert.Contains("Let's teleport there by pressing the <b>\"Teleport to Metis\"</b> button.", Run("wait 1"));
        Transform highlighter = Globals.GUIController.TheUIHighlighter.transform;
        Assert.Equal(Globals.ShipTeleporter.TeleportButton.transform, highlighter.parent);
        Assert.True(highlighter.gameObject.activeInHierarchy);

        // Back from Metis: stage 1, head to the teleporter again
        Assert.Contains("Send your Aliens back to the planet", TripDown());
        Assert.Equal(Globals.ShipTeleporter.TeleportButton.transform, highlighter.parent);
        Assert.Contains("\"Not yet, let's head to the teleporter for now.\"", Run("key Return", "key B", "wait 1"));

        // Back again: stage 2, the build segment opens and its Build button is pointed at
        Assert.Contains("so let's build it.", TripDown());
        Assert.Equal(Globals.ShipCustomize.TheBuildButton.transform, highlighter.parent);
        Assert.False(Locked((int)Framework.SHIP_PANELS.CUSTOMIZE));
        Assert.Contains("\"Press the <b>'Build'</b> button on the right to build the Mining Upgrade.\"", Run("key Return", "key M", "wait 1"));
        Run("key Return", "key C", "wait 1");
        Assert.True(Shown((int)Framework.SHIP_PANELS.CUSTOMIZE));

        // Its Build button asks first: Cancel leaves the Mining Upgrade, Build builds it
        InventoryItem upgrade = Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.CUSTOMIZE_MINING, Consts.INVENT.ITEM_NAMES.CUSTOMIZE_ITEMS.MINING_LASER.POWER_UPGRADE_1);
        Assert.Contains("Canvas/InfoBox/Text: \"Are you sure you wish to build this?\"", Run("click Canvas/ShipComputer/ShipCustomize/TheBuildButton"));
        Run("click Canvas/InfoBox/Button1", "wait 0.5");
        Assert.Equal(0, upgrade.ItemInvCount);
        Assert.Equal(2, Globals.DataStoreGeneral.TutorialStage);

        // Built: stage 3, every segment open, and the faded button asks nothing more
        Run("click Canvas/ShipComputer/ShipCustomize/TheBuildButton");
        Assert.Contains("go to the <b>Teleporter</b> screen.", Run("click Canvas/InfoBox/Button0", "wait 0.5"));
        Assert.Equal(1, upgrade.ItemInvCount);
        Assert.False(Locked((int)Framework.SHIP_PANELS.INVENTORY));
        Assert.False(highlighter.gameObject.activeInHierarchy);
        Assert.DoesNotContain("Canvas/InfoBox/Text", Run("key Return", "click Canvas/ShipComputer/ShipCustomize/TheBuildButton"));

        // Stage 3 to 4 at the teleporter, and the logged message names the statistics key
        Assert.Contains("logged in the <b>Stat screen</b>", Run("key Return", "key T", "wait 1"));
        Assert.Contains("toggle by pressing the <b><nobr>'X' key</nobr>.</b>", Run("key Return", "key M", "wait 1", "show Canvas/ShipComputer/ShipNetwork"));
    }

    [Fact]
    public void TheNetworkPanelListsTheLogWithTheNewestSelected()
    {
        NewGame(true);
        Globals.DataStorePirateMessages.IssueMsg(5, false, false);
        Globals.DataStorePirateMessages.IssueMsg(7, false, false);
        string network = Run("frames 1", "key M", "wait 1");
        Assert.DoesNotContain("Exception", network);
        NetworkTab messages = Globals.ShipNetwork.TabScrollViews[0];
        Assert.Equal(2, messages.NetworkItemCount);
        Assert.Equal(1, messages.SelectedItem);
        Assert.Contains("ShipNetwork/Messages/Content/Msg_1: \"" + Globals.DataStorePirateMessages.GetMsgText(7) + "\"", network);
    }

    [Fact]
    public void EachSaveKeepsItsOwnSegmentLocks()
    {
        // Game 1 skips the tutorial; game 2, the next New Game, clears the setting and has it
        NewGame(true);
        NewGame(true);
        Start();
        Load(0);
        Assert.False(Locked((int)Framework.SHIP_PANELS.INVENTORY));
        Assert.False(Locked((int)Framework.SHIP_PANELS.CUSTOMIZE));

        // Game 3 skips it again; game 2 keeps its locks
        NewGame(true);
        Start();
        Load(1);
        Assert.True(Locked((int)Framework.SHIP_PANELS.INVENTORY));
    }
}
