// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public partial class NetworkTab
{
	public int NetworkItemCount;
	public void SelectItem(int idx) { throw new System.NotImplementedException(); }
}
