// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public partial class TeleportButton
{
	public void TeleportButtonPress(bool a) { throw new System.NotImplementedException(); }
	public void TeleportToWorld() { throw new System.NotImplementedException(); }
}
