// Stand-in for the player: keeps position, health, oxygen and the dev-console switches that the scripts set; no movement or physics.
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public PlayerInfo PlayerInfo = new PlayerInfo();
    public bool reCalibWeaponPos;
    public int DEVCONSOLE_CPU_EATS;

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

    /// <summary>
    /// The live game holds the new position for a frame; nothing moves here.
    /// </summary>
    public void SetWaitOneFramePos()
    {
    }

    public void InstaKill(int cause)
    {
        PlayerInfo.SetHealth(0);
    }
}
