/*
 * When its object is selected through the event system, this moves the GUIController's shared
 * focus rectangle onto the MainMenuSettings panel. It centres the rectangle on FocusObject, sizes
 * it to that object's rect plus FocusRectBorder, shows it, and then reports the selected object to
 * the panel's SetTabIdx.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class FocusControl : MonoBehaviour, ISelectHandler
{

    public MainMenuSettings TheMain;
    public GameObject FocusObject;

    public Vector2 FocusRectBorder;

    public void OnSelect(BaseEventData bed)
    {
        SetFocus();
    }

    public void SetFocus()
    {
        Globals.GUIController.FocusRect.transform.SetParent(TheMain.transform);
        Globals.GUIController.FocusRect.transform.position = FocusObject.transform.position;
        Globals.GUIController.FocusRect.GetComponent<RectTransform>().sizeDelta = new Vector2(FocusObject.GetComponent<RectTransform>().rect.width + FocusRectBorder.x, FocusObject.GetComponent<RectTransform>().rect.height + FocusRectBorder.y);
        Globals.GUIController.FocusRect.SetActive(true);
        TheMain.SetTabIdx(this.gameObject);
    }
}
