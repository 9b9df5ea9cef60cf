// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public partial class WorldMapTeleporterListBoxItem : MonoBehaviour
{
	public int TeleporterID;
	public TextMeshProUGUI TheTeleporterListBoxItemText;
}
