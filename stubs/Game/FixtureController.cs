// Stand-in for a level fixture's main component: holds its fixture type and ID.
using UnityEngine;

public class FixtureController : MonoBehaviour
{
    public int FixtureType;
    public int FixtureID;
}
