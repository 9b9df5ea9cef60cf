/*
 * Runs the demo welcome panel. OpenWindow shows it as a modal over the disabled main menu and
 * fills in the text. A click, an A press or a DEMOButton sets CurrTabGroup and starts
 * ButtonAction. After the open/close sound's length, ButtonAction either stores settings,
 * optionally uploads the entered email and closes, or quits. DecodeString and ValidateResponse
 * check a 40-character hex response against the digits returned by ReturnChar.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;
using TMPro;

public class DEMO : MonoBehaviour
{
    public GameObject PanelDisable;
    public TextMeshProUGUI TheText;
    public TMP_InputField TheEmail;
    public int CurrTabGroup = 0;
    /// <summary>
    /// A real-time wait as long as the open/close sound, built once in Awake and reused by every
    /// ButtonAction.
    /// </summary>
    WaitForSecondsRealtime WFSR;

    /// <summary>
    /// Values held in CurrTabGroup. ButtonActionInternal acts on OK and CANCEL only.
    /// </summary>
    public static class TAB_GROUPS
    {
        public const int ITEMS = 0;
        public const int OK = 1;
        public const int CANCEL = 2;
    }

    // ---------------------------------------------------------------

    void Awake()
    {
        WFSR = new WaitForSecondsRealtime(Globals.SoundController.GetLength((int)SoundController.SOUNDS.PDA_OPEN_CLOSE));
    }

    void Update()
    {

        // ---------------------    
        // Clicked left or on A
        
        if (Globals.GUIController.KeyBoardMouseClick() || Globals.GUIController.InputNavUI_GetControllerDown(XboxCtrlrInput.XboxButton.A))
        {
            // Any click or A press counts as OK. Because ButtonAction disables this component,
            // Update stops afterwards, so one press starts only one action.
            ChangeTabGroup((int)TAB_GROUPS.OK);
            ButtonAction();
        }
    }
    
    // -----------------------------------------------------------------
    
    public void OpenWindow()
    {
        this.gameObject.SetActive(true);
        EnablePanel();
        Globals.GUIController.ModalShow(this.gameObject);
        Globals.GUIController._MainMenu.GetComponent<MainMenu>().DisableMenu();
        if (Consts.ATARI_VCS)
        {
        TheText.text = "Welcome to the demo of our game \"Something Ate My Alien\"." +
        "<br><br>" +
        "In this demo, you will get to explore a small area of Metis, the first of four planets, and solve 3 of the many puzzle rooms that the full game will contain." +
        "<br><br>" +
        "We hope you enjoy the demo." +
        "<br>" +
        "The full game is avaiable now to <color=#ff0000>buy in Store.</color>" +
        "<br><br>" +
        "Also, why not join our Discord Server:" +
        "<br>" +
        "<color=#9AC171><size=55> <link=\"https://discord.gg/ExampleInvite\">https://discord.gg/ExampleInvite</link></color></size>" +
        "<br><br>" +
        "<br>" +
        "You can contact us here:" +
        "<color=#9AC171> <link=\"mailto:info@studio.example\">info@studio.example</link></color>"            
        ;
        }
        else
        {
    TheText.text = "Welcome to the demo of our game \"Something Ate My Alien\"." +
        "<br><br>" +
        "In this demo, you will get to explore a small area of Metis, the first of four planets, and solve 3 of the many puzzle rooms that the full game will contain." +
        "<br><br>" +
        "We hope you enjoy the demo." +
        "<br>" +
        "The full game is avaiable now to <color=#ff0000>buy on Steam:</color>" + 
        "<br><br>" +
        "<color=#9AC171><size=55> <link=\"https://store.steampowered.com/app/1047870\">https://store.steampowered.com/app/1047870</link></color></size>" +
        "<br><br>" +
        "Also, why not join our Discord Server:" +
        "<br>" +
        "<color=#9AC171><size=55> <link=\"https://discord.gg/ExampleInvite\">https://discord.gg/ExampleInvite</link></color></size>" +
        "<br><br>" +
        "<br>" +
        "You can contact us here:" +
        "<color=#9AC171> <link=\"mailto:info@studio.example\">info@studio.example</link></color>"
        ;
        }
        // Runs last, once the welcome text is in place.
        this.GetComponent<PanelBackground>().CalcBackground();
    }

    public void CloseWindow()
    {
        gameObject.SetActive(false);
        Globals.GUIController.ModalHide();
		Globals.GUIController._MainMenu.GetComponent<MainMenu>().ReEnableMenu();
    }


    public void ChangeTabGroup(int newGroup)
    {
        CurrTabGroup = newGroup;
    }

    /// <summary>
    /// Disabling the component stops Update from starting another action. The coroutine already
    /// running keeps going, since only deactivating the GameObject stops it. PanelDisable is shown
    /// in the meantime.
    /// </summary>
    void DisablePanel()
    {
        this.enabled = false;
        PanelDisable.SetActive(true);
    }

    public void EnablePanel()
    {
        this.enabled = true;
        PanelDisable.SetActive(false);
    }

    public void ButtonAction()
    {
        DisablePanel();
        Globals.SoundController.PlaySound((int)SoundController.SOUNDS.PDA_OPEN_CLOSE);
        StartCoroutine(ButtonActionInternal());
    }

    public IEnumerator ButtonActionInternal()
    {
        // WaitForSecondsRealtime ignores Time.timeScale, so the wait matches the sound even while
        // the game is paused.
        yield return WFSR;
        if (CurrTabGroup == TAB_GROUPS.OK)
        {
            // A serial key is created and saved only when none is stored, so later runs send the
            // same key.
            if (Globals.DataStoreGeneral.Settings.SerialKey == "")
            {
                Globals.DataStoreGeneral.Settings.SerialKey = Utils.GetNewKey();
                Globals.DataStoreGeneral.SaveSettings();
            }
            // Whitespace-only input sends nothing. Otherwise the untrimmed text follows the TYPE11
            // tag and the key, with the parts separated by |.
            if (TheEmail.text.Trim() != "")
            {
                Globals.StatsServer.UploadStats("TYPE11|" + Globals.DataStoreGeneral.Settings.SerialKey + "|" + TheEmail.text);
            }
            Globals.Startup.OutputSettings(1);
            CloseWindow();
        }
        
        if (CurrTabGroup == TAB_GROUPS.CANCEL)
        {
            Globals.Startup.ApplicationQuitStatus = 6;
            Application.Quit();
        }
    }

    // -------------------------------------------------------------------------
    public string DecodeString(string theString)
    {
        // The input must be exactly 40 characters: a 6-character prefix, a 30-character body read
        // as 15 hex pairs, and a 4-character hex checksum. Any other length returns empty.
        if (theString.Length != 40)     // should be 40 chars
        {
            return "";
        }
        // first 6 digits are what countdigits[i] need to decrement by
        string countcheck = theString.Substring(0, 6);
        string theInnerString = theString.Substring(6, 30);
        // remaining 4 digits is our checksum
        string checksumstr = theString.Substring(theString.Length - 4);
        // get our array of countdigits to take away
        string countdigits = ((int.Parse(countcheck.Substring(0, 2), System.Globalization.NumberStyles.HexNumber)) - 5).ToString("D2");
        countdigits += ((int.Parse(countcheck.Substring(2, 2), System.Globalization.NumberStyles.HexNumber)) - 13).ToString("D2");
        countdigits += ((int.Parse(countcheck.Substring(4, 2), System.Globalization.NumberStyles.HexNumber)) - 4).ToString("D2");
        // go inside string and start decoding it
        int checkdigit = 0;
        int runningtotal = 0;
        string theKey = "";
        bool KeyValid = true;
        // Pairs are read from last to first, so the key's first digit comes from the body's last
        // pair. For example, pair 1E is 30. With count character 2 the divisor is 3, so 30 / 3 - 1
        // = 9. At checkdigit 0 the running total gains 30 × 1.
        for (int i = theInnerString.Length - 2; i >= 0; i -= 2)
        {
            int origDigit = int.Parse(theInnerString.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
            int decrementBy = int.Parse(countdigits.Substring(checkdigit, 1)) + 1;
            int decodedNum = (origDigit / decrementBy) - 1;
            runningtotal += origDigit * (checkdigit + 1);
            // checkdigit cycles from 0 to 5, choosing each pair's count character and its weight
            // of 1 to 6.
            checkdigit++;
            if (checkdigit > 5)
                checkdigit = 0;
            // Any pair that does not decode to a single digit rejects the whole string.
            if (decodedNum < 0 || decodedNum > 9)       // must be digit 0-9
            {
                KeyValid = false;
                break;
            }
            theKey += decodedNum.ToString("D1");
        }
        if (!KeyValid)
        {
            return "";
        }
        // one more bit of addition based on same numbers as countdigits
        runningtotal += int.Parse(countdigits.Substring(2, 2));
        // running total should equal checksumstr
        if (runningtotal != int.Parse(checksumstr, System.Globalization.NumberStyles.HexNumber))
        {
            return "";
        }
        return theKey;
    }

    // -------------------------------------------------------------------------
    public bool ValidateResponse(string response)
    {
        // look inside encrypted response to see what our decoded digit numbers would be
        string checker = DecodeString(response);
        if (checker == "")
        {
            return false;
        }
        else
        {
            // The decoded digits must equal ReturnChar(6) through ReturnChar(20) joined in order:
            // fifteen characters, one for each body pair.
            if (checker != ReturnChar(6) + ReturnChar(7) + ReturnChar(8) + ReturnChar(9) + ReturnChar(10) + ReturnChar(11) + ReturnChar(12) + ReturnChar(13) + ReturnChar(14) + ReturnChar(15) + ReturnChar(16) + ReturnChar(17) + ReturnChar(18) + ReturnChar(19) + ReturnChar(20)
                )
            {
                return false;
            }

        }
        return true;
    }

	// -------------------------------------------------------------------------
	public string ReturnChar(int pos)
	{
		switch (pos)
		{
			case 0: return "O";
			case 1: return "L";
			case 2: return "D";
			case 3: return "K";
			case 4: return "E";
			case 5: return "Y";
			case 6: return "4";
			case 7: return "9";
			case 8: return "1";
			case 9: return "2";
			case 10: return "5";
			case 11: return "4";
			case 12: return "2";
			case 13: return "3";
			case 14: return "8";
			case 15: return "1";
			case 16: return "1";
			case 17: return "8";
			case 18: return "3";
			case 19: return "2";
			case 20: return "6";
			default: return "";
		}
	}
}
