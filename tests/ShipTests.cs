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
        Assert.Contains("Canvas/ShipComputer/ShipInventory/TheItemName: \"Deranium\"", Run("click Canvas/ShipComputer/ShipCustomize/Material", "wait 2"));
        Assert.True(Shown((int)Framework.SHIP_PANELS.INVENTORY));
    }

    [Fact]
    public void ALockedSegmentShowsItsHint()
    {
        NewGame(false);
        Assert.Contains("Canvas/InfoBox/Text: \"Let's teleport to Metis first.\"", Run("key B", "wait 1"));
        Run("key Return");
        Assert.Contains("Canvas/InfoBox/Text: \"Let's teleport down to the planet first.\"", Run("key C", "wait 1"));
        Assert.True(Shown((int)Framework.SHIP_PANELS.TELEPORTER));
    }
}
