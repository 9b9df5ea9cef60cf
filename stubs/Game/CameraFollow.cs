// Stand-in for the camera that follows the player: records zoom and shakes; nothing moves.
using System.Collections.Generic;
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public bool DEBUG_START_GLITCH;
    /// <summary>The zoom level last applied by LevelController.ZoomLevelChange.</summary>
    public float Zoom;
    /// <summary>Each shake asked for: x = seconds, y = strength.</summary>
    public List<Vector2> Shakes = new List<Vector2>();

    public void StartShake(float dur, float strength)
    {
        Shakes.Add(new Vector2(dur, strength));
    }
}
