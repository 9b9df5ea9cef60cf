/// <summary>
/// State of a teleporter, as stored in GameTeleporterData.TeleporterStatus. The world map lists
/// only Active ones, and the dev console's "enable all teleporters" sets Active (the raw 2 there).
/// </summary>
public enum TeleporterStatus
{
    Unseen = 0,
    Seen = 1,
    Active = 2
}
