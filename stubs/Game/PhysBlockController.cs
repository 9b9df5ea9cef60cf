// Stand-in for the physics blocks / puzzle manager: keeps the completed puzzle groups and the final chests spawned; no physics.
using System.Collections.Generic;
using UnityEngine;

public class PhysBlockController : MonoBehaviour
{
    public List<int> CompletedPuzzles = new List<int>();
    public List<int> FinalChestsSpawned = new List<int>();

    void Awake()
    {
        Globals.PhysBlockController = this;
    }

    public bool IsPuzzleComplete(int groupID)
    {
        return CompletedPuzzles.Contains(groupID);
    }

    public void CompletePuzzle(int groupID)
    {
        if (!CompletedPuzzles.Contains(groupID))
        {
            CompletedPuzzles.Add(groupID);
        }
    }

    public void SpawnFinalChest(int chestID)
    {
        FinalChestsSpawned.Add(chestID);
    }
}
