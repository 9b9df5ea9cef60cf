/*
 * Forces an immediate layout rebuild of this RectTransform every time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class ForceLayoutRebuildOnEnable : MonoBehaviour
{

    void OnEnable()
    {
        LayoutRebuilder.ForceRebuildLayoutImmediate(GetComponent<RectTransform>());
    }

}
