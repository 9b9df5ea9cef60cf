/*
 * Forwards a left click on a key row's assigned area to that row: unless the row is flagged
 * KeyDisabledController, it selects the row and asks the panel to bind the key at the row's
 * sibling index.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class KeyBindingsButtonAssigned : MonoBehaviour, IPointerClickHandler
{
    public KeyBindings ThePanel;
    public GameObject TheKey;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!TheKey.GetComponent<KeyBindingsKeyButton>().KeyDisabledController)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
            {
                TheKey.GetComponent<KeyBindingsKeyButton>().SelectButton();
                ThePanel.GetBindKey(TheKey.transform.GetSiblingIndex());
            }
        }
    }
}
