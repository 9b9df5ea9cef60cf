// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public partial class AIFullScreen : MonoBehaviour
{
	public enum Screens { BUILD, MAIN, MISSION_CONTROL, NONE }
	public enum States { NONE, PIRATE, TITLE }
}
