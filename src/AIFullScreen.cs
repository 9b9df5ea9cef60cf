using UnityEngine;

/// <summary>
/// The ship AI's full screen; its screens and slide states name the entries of the Consts tables.
/// </summary>
public class AIFullScreen : MonoBehaviour
{
    public enum Screens { NONE, MAIN, MISSION_CONTROL, BUILD }
    public enum States { NONE, TITLE, PIRATE }
}
