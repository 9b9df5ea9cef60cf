// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public partial class PanelBackground : MonoBehaviour
{
	public int GetWorldBackgroundColorIdx() { throw new System.NotImplementedException(); }
	public void CalcBackground() { throw new System.NotImplementedException(); }
	public void CalcBackground(int a, int b) { throw new System.NotImplementedException(); }
}
