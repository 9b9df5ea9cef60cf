// Stand-in for the player's state (PlayerController.PlayerInfo): holds what the scripts set and read.
using System.Collections.Generic;
using UnityEngine;

public class PlayerInfo
{
    public GameObject TheBody;
    public Transform CachePlayerTransform;
    public int CurrBlockX;
    public int CurrBlockY;
    public int Health;
    public int Oxygen;
    public bool IsFrozen;
    public bool suppressKnockback;
    public bool DEVCONSOLE_Invincible;
    public bool DEVCONSOLE_StopOxygenLoss;
    public List<int> ActiveScannerModules = new List<int>();

    public void SetHealth(int h)
    {
        Health = h;
    }

    public void PlayerIncreaseHealth(int amt)
    {
        Health += amt;
    }

    /// <summary>
    /// The live game runs the boost on the player; no boost runs here.
    /// </summary>
    public void StartBoost(int boostType)
    {
    }
}
