using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps registered objects sized to this canvas's size.
/// </summary>
public class MainCanvas : MonoBehaviour
{
    List<GameObject> RealScreenSize = new List<GameObject>();

    public void AddGO(GameObject go)
    {
        RealScreenSize.Add(go);
        // Applies the size right away so a new object does not wait for a resize.
        SetIt();
    }

    private void OnRectTransformDimensionsChange()
    {
        SetIt();
    }

    private void SetIt()
    {
        
        List<int> cleanUp = new List<int>();
        for(int fp = 0; fp < RealScreenSize.Count;fp++)
        {
            // A destroyed object compares as false under Unity's overloaded equality, so it is
            // queued for removal.
            if (RealScreenSize[fp])
            {
                RealScreenSize[fp].GetComponent<RectTransform>().sizeDelta = this.GetComponent<RectTransform>().sizeDelta;
            }
            else
            {
                cleanUp.Add(fp);
            }
        }

        // Remove from the highest index down so earlier removals do not shift the indices still
        // waiting to be removed.
        for(int cln =cleanUp.Count-1; cln >= 0; cln--)
        {
            RealScreenSize.RemoveAt(cleanUp[cln]);
        }       
    }
}
