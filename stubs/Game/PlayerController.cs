// Stand-in for the player: keeps position, health, oxygen and the dev-console switches that the scripts set; no movement or physics.
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public PlayerInfo PlayerInfo = new PlayerInfo();
    public bool reCalibWeaponPos;
    public int DEVCONSOLE_CPU_EATS;
    /// <summary>Set by SetWaitOneFramePos: the live game holds the new position for a frame.</summary>
    public bool WaitOneFramePos;
    /// <summary>The cause passed to the last InstaKill, -1 if none.</summary>
    public int KilledBy = -1;

    void Awake()
    {
        Globals.PlayerController = this;
        // The body is the player's own object unless the scene gave one.
        if (!PlayerInfo.TheBody)
        {
            PlayerInfo.TheBody = gameObject;
        }
        PlayerInfo.CachePlayerTransform = PlayerInfo.TheBody.transform;
    }

    /// <summary>
    /// Moves the body to pos and sets the block it stands in.
    /// </summary>
    public void SetPlayerPosition(Vector2 pos)
    {
        Transform t = PlayerInfo.CachePlayerTransform;
        t.position = new Vector3(pos.x, pos.y, t.position.z);
        PlayerInfo.CurrBlockX = (int)pos.x;
        PlayerInfo.CurrBlockY = (int)pos.y;
    }

    public void SetWaitOneFramePos()
    {
        WaitOneFramePos = true;
    }

    public void InstaKill(int cause)
    {
        KilledBy = cause;
        PlayerInfo.SetHealth(0);
    }
}
