// Stand-in for the enemy manager: keeps the dev-console switches and counts the enemies spawned and not yet killed; no AI, nothing is drawn.
using UnityEngine;

public class EnemyController : MonoBehaviour
{
    public bool DEBUG_StartPlanetEffect;
    public bool DEVCONSOLE_EnemiesFreeze;
    public bool DEVCONSOLE_EnemiesStopSpawning;
    public bool DEVCONSOLE_TerratorNoSpawn;
    public int LiveEnemies;

    void Awake()
    {
        Globals.EnemyController = this;
    }

    public void DEBUG_Spawn(int type, int variant, int blockX, int blockY)
    {
        LiveEnemies++;
    }

    public void KillAll()
    {
        LiveEnemies = 0;
    }

    public void DEVCONSOLE_EnemyNumbers(bool on)
    {
    }

    public void DEVCONSOLE_EnemyFire(int slot, float pauseDelay)
    {
    }
}
