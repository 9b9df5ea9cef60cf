// Stand-in for the teleporter fixture: holds its status and records that it was activated; nothing teleports.
using UnityEngine;

public class FixtureTeleporter : MonoBehaviour
{
    public int TeleporterStatus;
    public bool Activated;

    public void ActivateObject()
    {
        Activated = true;
    }
}
