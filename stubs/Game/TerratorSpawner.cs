// Stand-in for the worm ("something"/boss) spawner: keeps the worms summoned and killed and answers from them; worms do not move, so freezing them, their logs and flames have no effect.
using System.Collections.Generic;
using UnityEngine;

public class TerratorSpawner
{
    public class Terrator
    {
        public int Type;
        /// <summary>Where the player stood when it was summoned.</summary>
        public Vector2 Position;
        public bool Killed;
    }

    /// <summary>The worms in summoning order; the index is the one IsSpecificTerratorActive takes.</summary>
    public List<Terrator> Terrators = new List<Terrator>();
    public bool DEVCONSOLE_TerratorNoEat;
    public int DEVCONSOLE_TerratorSpeed;

    /// <summary>
    /// terratorType is a Consts.TERRATOR.TYPE value.
    /// </summary>
    public void Summon(int terratorType, int spawnPoint)
    {
        Terrators.Add(new Terrator
        {
            Type = terratorType,
            Position = Globals.PlayerController.PlayerInfo.CachePlayerTransform.position
        });
    }

    public bool IsTerratorActive(int terratorType)
    {
        return Terrators.Exists(t => t.Type == terratorType && !t.Killed);
    }

    public bool IsSpecificTerratorActive(int which)
    {
        return which < Terrators.Count && !Terrators[which].Killed;
    }

    /// <summary>
    /// Position of worm number which (Vector2.zero if there is no such worm).
    /// </summary>
    public Vector2 GetClosestTerrator(int which)
    {
        return which < Terrators.Count ? Terrators[which].Position : Vector2.zero;
    }

    public void DEBUG_Freeze(bool on)
    {
    }

    /// <summary>
    /// part 0 kills every segment and 1 the whole worm (both count in
    /// DataStoreGeneral.TerratorsKilled); part 2 kills all segments but one, which leaves the worm
    /// living. onlyOne stops after the first living worm.
    /// </summary>
    public void DEBUG_Kill(int part, bool onlyOne)
    {
        foreach (Terrator t in Terrators)
        {
            if (t.Killed)
            {
                continue;
            }
            if (part != 2)
            {
                t.Killed = true;
                Globals.DataStoreGeneral.TerratorsKilled++;
            }
            if (onlyOne)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Takes every worm out of the level (not a kill).
    /// </summary>
    public void DEVCONSOLE_RemoveHim()
    {
        Terrators.Clear();
    }

    public void DEVCONSOLE_SetLogPath(bool on)
    {
    }

    public void DEVCONSOLE_SetLogMovement(bool on)
    {
    }

    public void TestConstantFlames()
    {
    }
}
