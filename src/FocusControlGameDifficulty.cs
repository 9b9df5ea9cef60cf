/*
 * Places the shared FocusRect the same way for the GameDifficulty panel. On selection it is
 * reparented to that panel, centred on FocusObject, enlarged by FocusRectBorder and shown. The
 * panel's SetTabIdx is then called with this object and an extra true argument.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class FocusControlGameDifficulty : MonoBehaviour, ISelectHandler
{
    public GameDifficulty TheMain;
    public GameObject FocusObject;
    public Vector2 FocusRectBorder;

    public void OnSelect(BaseEventData bed)
    {
        Globals.GUIController.FocusRect.transform.SetParent(TheMain.transform);
        Globals.GUIController.FocusRect.transform.position = FocusObject.transform.position;
        Globals.GUIController.FocusRect.GetComponent<RectTransform>().sizeDelta = new Vector2(FocusObject.GetComponent<RectTransform>().rect.width + FocusRectBorder.x, FocusObject.GetComponent<RectTransform>().rect.height + FocusRectBorder.y);
        Globals.GUIController.FocusRect.SetActive(true);
        TheMain.SetTabIdx(this.gameObject, true);
    }

}
