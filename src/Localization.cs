/*
 * On Awake, replaces the sibling TextMeshProUGUI's text according to TextID; only ID 0 has text,
 * and any other ID leaves the text as authored.
 */
using UnityEngine;

public class Localization : MonoBehaviour
{
    public int TextID;

    void Awake()
    {
        TMPro.TextMeshProUGUI TheText = GetComponent<TMPro.TextMeshProUGUI>();
        switch (TextID)
        {
            case 0:
                TheText.text = "dfasdfasdfasdfas";
                break;
        }
         
    }   
}
