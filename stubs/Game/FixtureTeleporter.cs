// Stand-in for the teleporter fixture: holds its status; activating it teleports nothing.
using UnityEngine;

public class FixtureTeleporter : MonoBehaviour
{
    public int TeleporterStatus;

    public void ActivateObject()
    {
    }
}
