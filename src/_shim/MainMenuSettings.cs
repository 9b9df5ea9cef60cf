// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public partial class MainMenuSettings : MonoBehaviour
{
	public void OpenWindow() { throw new System.NotImplementedException(); }
	public void EnablePanel() { throw new System.NotImplementedException(); }
	public void SetTabIdx(GameObject go) { throw new System.NotImplementedException(); }
}
