// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public partial class GUIController : MonoBehaviour
{
	public bool ComeFromAuraTerratorLevel(int worldID) { throw new System.NotImplementedException(); }
	public int NumPuzzlesInWorld() { throw new System.NotImplementedException(); }
	public void DisplayIngameGUI(string panel) { throw new System.NotImplementedException(); }
	public void FindAllControllerModButtons() { throw new System.NotImplementedException(); }
	public void SetStandardKeyFlags() { throw new System.NotImplementedException(); }
}
