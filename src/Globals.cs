/// <summary>
/// The game's singletons; each registers itself here in its own Awake.
/// </summary>
public static class Globals
{
    /// <summary>
    /// Each field stays null until its component assigns itself in its own Awake, as GUI_Backpack,
    /// GUI_Hud and GUI_Messages do.
    /// </summary>
    public static Achievements Achievements;
    public static Blocks Blocks;
    public static DataStoreDB DataStoreDB;
    public static DataStoreGeneral DataStoreGeneral;
    public static DataStoreInventory DataStoreInventory;
    public static DataStorePirateList DataStorePirateList;
    public static DataStorePirateMessages DataStorePirateMessages;
    public static DataStoreStats DataStoreStats;
    public static EnemyController EnemyController;
    /// <summary>
    /// GUI_Hud.Update shows and hides this object's GameObject along with the HUD's other parts.
    /// </summary>
    public static GUI_Backpack GUI_Backpack;
    public static GUI_Hud GUI_Hud;
    /// <summary>
    /// GUI_Hud.ChangeTabGroupHUD reads its CurrItem and MessageContainer to recolour the selected
    /// message.
    /// </summary>
    public static GUI_Messages GUI_Messages;
    /// <summary>
    /// Supplies the shared colours and the modal and input checks that the HUD, menus and buttons
    /// call.
    /// </summary>
    public static GUIController GUIController;
    public static LevelController LevelController;
    public static MainMenuGameSelect MainMenuGameSelect;
    public static PhysBlockController PhysBlockController;
    public static PhysObjectController PhysObjectController;
    public static PlayerController PlayerController;
    public static ShipComputer ShipComputer;
    public static ShipCustomize ShipCustomize;
    public static ShipInventory ShipInventory;
    public static ShipNetwork ShipNetwork;
    public static ShipTeleporter ShipTeleporter;
    public static SoundController SoundController;
    public static Startup Startup;
    public static StatsServer StatsServer;
}
