// Stand-in for the enemy manager: keeps the dev-console switches and the enemies spawned and not yet killed; no AI.
using System.Collections.Generic;
using UnityEngine;

public class EnemyController : MonoBehaviour
{
    public class Enemy
    {
        public int Type;
        public int Variant;
        public int BlockX;
        public int BlockY;
    }

    public bool DEBUG_StartPlanetEffect;
    public bool DEVCONSOLE_EnemiesFreeze;
    public bool DEVCONSOLE_EnemiesStopSpawning;
    public bool DEVCONSOLE_TerratorNoSpawn;
    public bool DEVCONSOLE_ShowNumbers;
    /// <summary>Fire pause delay set per enemy slot.</summary>
    public Dictionary<int, float> DEVCONSOLE_FirePause = new Dictionary<int, float>();
    public List<Enemy> LiveEnemies = new List<Enemy>();

    void Awake()
    {
        Globals.EnemyController = this;
    }

    public void DEBUG_Spawn(int type, int variant, int blockX, int blockY)
    {
        LiveEnemies.Add(new Enemy { Type = type, Variant = variant, BlockX = blockX, BlockY = blockY });
    }

    public void KillAll()
    {
        LiveEnemies.Clear();
    }

    public void DEVCONSOLE_EnemyNumbers(bool on)
    {
        DEVCONSOLE_ShowNumbers = on;
    }

    public void DEVCONSOLE_EnemyFire(int slot, float pauseDelay)
    {
        DEVCONSOLE_FirePause[slot] = pauseDelay;
    }
}
