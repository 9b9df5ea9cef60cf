// Stand-in for a level fixture's main component: holds its fixture type.
using UnityEngine;

public class FixtureController : MonoBehaviour
{
    public int FixtureType;
}
