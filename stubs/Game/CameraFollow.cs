// Stand-in for the camera that follows the player: holds the dev-console switch; nothing moves, so a shake has no effect.
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public bool DEBUG_START_GLITCH;

    public void StartShake(float dur, float strength)
    {
    }
}
