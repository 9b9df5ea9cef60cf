// Stand-in for the freezer fixture: activating it has no effect here.
using UnityEngine;

public class FixtureFreezer : MonoBehaviour
{
    public void ActivateObject()
    {
    }
}
