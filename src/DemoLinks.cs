/*
 * Animates a main-menu link button and opens one of the Consts.DEMO_LINKS entries on a click or on
 * its controller button. Hovering turns the text and circle green and makes Update grow the
 * circle's parent. Leaving turns them red and shrinks it back. Update does nothing while the main
 * menu component is disabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;
using UnityEngine.EventSystems; 

public class DemoLinks : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler 
{
    public MainMenu TheMainMenu;
    public TextMeshProUGUI TheText;
    public Image TheCircle;
    public int buttonNum;
    float maxScale = 1.1f;
    bool growing = false;

    void Update()
    {
        float myScale = TheCircle.transform.parent.localScale.x;
        if (!TheMainMenu.enabled)
            return;
        // Scale moves at 1.2 per second between 1 and maxScale, and the last step is clamped to
        // land exactly on the bound. For example, growing from 1 to 1.1 takes about 0.083 seconds.
        if (growing && myScale < maxScale)
        {
            myScale += Time.deltaTime * 1.2f;
            if (myScale > maxScale)
                myScale = maxScale;
            TheCircle.transform.parent.localScale = new Vector3(myScale, myScale, myScale);
        }
        if (!growing && myScale != 1f)
        {
            myScale -= Time.deltaTime * 1.2f;
            if (myScale < 1f)
                myScale = 1f;
            TheCircle.transform.parent.localScale = new Vector3(myScale, myScale, myScale);
        }
        // Button 0 answers X and button 1 answers Y, each opening the link at its own index.
        if (buttonNum == 0 && Globals.GUIController.InputNavUI_GetControllerDown(XboxCtrlrInput.XboxButton.X))
        {
            Utils.SAMA_OpenURL(Consts.DEMO_LINKS[0]);
        }
        if (buttonNum == 1 && Globals.GUIController.InputNavUI_GetControllerDown(XboxCtrlrInput.XboxButton.Y))
        {
            Utils.SAMA_OpenURL(Consts.DEMO_LINKS[1]);
        }
    }
    
    public void OnPointerEnter(PointerEventData eventData)
    {
        TheText.color = Globals.GUIController.GreenColor;
        TheCircle.color = Globals.GUIController.GreenColor;
        growing = true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        TheText.color = Color.red;
        TheCircle.color = Color.red;
        growing = false;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // ----------------------------------------------------
        // Make sure the right button was clicked
        
        if (eventData.button != PointerEventData.InputButton.Left)
        {
            return;
        }
        // ----------------------------------------------------
        
        Utils.SAMA_OpenURL(Consts.DEMO_LINKS[transform.GetSiblingIndex()]);
    }

}
