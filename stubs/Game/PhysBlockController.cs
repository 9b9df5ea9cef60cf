// Stand-in for the physics blocks / puzzle manager: keeps the completed puzzle groups; no physics, and no chest appears.
using System.Collections.Generic;
using UnityEngine;

public class PhysBlockController : MonoBehaviour
{
    public List<int> CompletedPuzzles = new List<int>();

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
    }
}
