// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public partial class WorldMapButton : MonoBehaviour
{
	public Image ControllerDownAnim;
	public void ClickButton() { throw new System.NotImplementedException(); }
	public void Highlight(bool on) { throw new System.NotImplementedException(); }
}
