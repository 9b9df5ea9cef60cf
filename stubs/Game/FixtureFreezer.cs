// Stand-in for the freezer fixture: records that it was activated; no effect runs.
using UnityEngine;

public class FixtureFreezer : MonoBehaviour
{
    public bool Activated;

    public void ActivateObject()
    {
        Activated = true;
    }
}
