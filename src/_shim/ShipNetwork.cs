// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public partial class ShipNetwork : MonoBehaviour
{
	public NetworkTab[] TabScrollViews;
	public PanelBackground TheBackground;
	public void AchievementsCompleteGameChk() { throw new System.NotImplementedException(); }
}
