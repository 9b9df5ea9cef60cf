/*
 * On selection, moves the GUIController's shared focus rectangle onto the KeyBindings panel. It
 * centres the rectangle on FocusObject, grows it by FocusRectBorder, shows it, and passes the
 * selected object to the panel's SetTabIdx.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class FocusControlKeyBind : MonoBehaviour, ISelectHandler
{

    public KeyBindings TheMain;
    public GameObject FocusObject;

    public Vector2 FocusRectBorder;

    public void OnSelect(BaseEventData bed)
    {
        Globals.GUIController.FocusRect.transform.SetParent(TheMain.transform);
        Globals.GUIController.FocusRect.transform.position = FocusObject.transform.position;
        Globals.GUIController.FocusRect.GetComponent<RectTransform>().sizeDelta = new Vector2(FocusObject.GetComponent<RectTransform>().rect.width + FocusRectBorder.x, FocusObject.GetComponent<RectTransform>().rect.height + FocusRectBorder.y);
        Globals.GUIController.FocusRect.SetActive(true);
        TheMain.SetTabIdx(this.gameObject);
    }
}
