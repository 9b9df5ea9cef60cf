/*
 * Keeps registered GameObjects sized to this canvas: AddGO and every RectTransform dimension
 * change copy the canvas sizeDelta onto each tracked object. Destroyed objects are dropped from
 * the list during that same pass.
 */
using System.Collections.Generic;
using UnityEngine;

public class MainCanvas : MonoBehaviour
{
    List<GameObject> RealScreenSize = new List<GameObject>();

    public void AddGO(GameObject go)
    {
        RealScreenSize.Add(go);
        ApplySize();
    }

    private void OnRectTransformDimensionsChange()
    {
        ApplySize();
    }

    private void ApplySize()
    {
        
        List<int> cleanUp = new List<int>();
        for(int i = 0; i < RealScreenSize.Count;i++)
        {
            // Unity's bool check is false for destroyed objects, and their indices are queued for
            // removal.
            if (RealScreenSize[i])
            {
                RealScreenSize[i].GetComponent<RectTransform>().sizeDelta = this.GetComponent<RectTransform>().sizeDelta;
            }
            else
            {
                cleanUp.Add(i);
            }
        }

        // Indices are removed from highest to lowest so that earlier removals don't shift
        // positions still pending; removing index 1 before index 3 would delete the wrong item.
        for(int i =cleanUp.Count-1; i >= 0; i--)
        {
            RealScreenSize.RemoveAt(cleanUp[i]);
        }       
    }
}
