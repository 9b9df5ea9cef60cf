/*
 * Modal window shown before a game is started or loaded. It works like GDPR_DEMO but has no
 * test-info toggle and writes nothing to the database. OpenWindow notes whether a new game was
 * requested and shows the window as a modal. Input picked up in Update, or an OK or Cancel button,
 * runs ButtonAction, which disables the panel, plays sound 9 and waits for it to end. OK makes
 * sure a serial key exists and closes, handing over to the main menu's NewGame or LoadGame. Cancel
 * quits. DecodeString and ValidateResponse check a 40-character hex response against a fixed digit
 * sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class GDPR_Testing : MonoBehaviour
{
    public GameObject PanelDisable;

    public int CurrTabGroup;
    bool newGame;

    /// <summary>
    /// Created in Awake from sound 9's length and reused for each button action.
    /// </summary>
    WaitForSecondsRealtime WFSR;

    public static class TAB_GROUPS
    {
        public const int ITEMS = 0;
        public const int OK = 1;
        public const int CANCEL = 2;
    };

    void Awake()
    {
        WFSR = new WaitForSecondsRealtime(Globals.SoundController.GetLength(9));
    }

    private void Update()
    {
        // Either GUIController input check reporting true is treated as choosing OK.
        if (Globals.GUIController.KeyBoardMouseClick() || Globals.GUIController.InputNavUI_GetControllerDown(0))
        {
            ChangeTabGroup((int)GDPR_Testing.TAB_GROUPS.OK);
            ButtonAction();
        }
    }

    public void OpenWindow(string ng)
    {
        newGame = false;
        // Only the exact string "NG" means a new game; everything else, null included, means load.
        if (ng == "NG")
        {
            newGame = true;
        }

        gameObject.SetActive(true);
        EnablePanel();
        Globals.GUIController.ModalShow(gameObject);
        GetComponent<PanelBackground>().CalcBackground();
    }

    public void CloseWindow()
    {
        gameObject.SetActive(false);
        Globals.GUIController.ModalHide();
        if(newGame)
        {
            Globals.GUIController._MainMenu.GetComponent<MainMenu>().NewGame();
        }
        else
        {
            Globals.GUIController._MainMenu.GetComponent<MainMenu>().LoadGame();
        }
    }

    public void ChangeTabGroup(int newGroup)
    {
        CurrTabGroup = newGroup;
    }

    void DisablePanel()
    {
        // With this component disabled, Update no longer runs, so no repeat action starts during
        // the wait.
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
        Globals.SoundController.PlaySound(9);
        StartCoroutine(ButtonActionInternal());
    }

    public IEnumerator ButtonActionInternal()
    {
        // Real-time wait for sound 9 to finish, unaffected by time scale.
        yield return WFSR;

        switch (CurrTabGroup)
        {
            case (int)TAB_GROUPS.OK:
                // An empty serial key is replaced with a new one and saved before closing; an
                // existing one is kept.
                if (Globals.DataStoreGeneral.Settings.SerialKey == "")
                {
                    Globals.DataStoreGeneral.Settings.SerialKey = Utils.GetNewKey();
                    Globals.DataStoreGeneral.SaveSettings();
                }
                CloseWindow();
                break;
            case (int)TAB_GROUPS.CANCEL:
                // Records status 8 before quitting.
                Globals.Startup.ApplicationQuitStatus = 8;
                Application.Quit();
                break;
        }
    }

    /// <summary>
    /// The input must be exactly 40 characters: 6 hex characters of details, 30 hex characters of
    /// 15 encoded pairs, and a 4-hex-character check. Wrong length gives the empty string.
    /// Characters that are not digits make int.Parse throw.
    /// </summary>
    public string DecodeString(string theString)
    {
        if (theString.Length != 40)
        {
            return "";
        }

        string details = theString.Substring(0, 6);
        string cypher = theString.Substring(6, 30);
        string check = theString.Substring(theString.Length - 4);

        // Each details pair, read as hex and reduced by 5, 13 and 4 respectively, adds two decimal
        // digits to a six-digit map.
        string cyphermap = (int.Parse(details.Substring(0, 2), System.Globalization.NumberStyles.HexNumber) - 5).ToString("D2");
        cyphermap += (int.Parse(details.Substring(2, 2), System.Globalization.NumberStyles.HexNumber) - 13).ToString("D2");
        cyphermap += (int.Parse(details.Substring(4, 2), System.Globalization.NumberStyles.HexNumber) - 4).ToString("D2");

        // Pairs are processed last to first. Each yields pair / (map digit + 1) - 1 using integer
        // division, for example 30 / 5 - 1 = 5 with map digit 4. The check sum gains pair value
        // times (map position + 1).
        int cyphermappos = 0;
        int checkpos = 0;
        string result = "";
        bool couldnotdecrypt = false;

        // Cypher is in pairs
        for (int i = cypher.Length - 2; i >= 0; i -= 2)
        {
            // Convert from hex to decimal
            int acypher = int.Parse(cypher.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
            // convert cypher code to decimal
            int acyphermap = int.Parse(cyphermap.Substring(cyphermappos, 1)) + 1;
            // decrypt
            int anresult = (acypher / acyphermap) - 1;
            // Do the check
            checkpos += acypher * (cyphermappos + 1);

            // Position wraps after 5, reusing the six map digits across the 15 pairs.
            cyphermappos++;
            if (cyphermappos > 5)
            {
                cyphermappos = 0;
            }

            // just a check - make sure its a good digit.
            if (anresult < 0 || anresult > 9)
            {
                couldnotdecrypt = true;
                break;
            }

            // add number to our final result
            result += anresult.ToString("D1");
        }

        // A digit outside 0 to 9 makes the decode fail with the empty string.
        if (couldnotdecrypt)
        {
            return "";
        }

        // Adds the third and fourth map digits as a decimal number, then compares the total with
        // the last four hex characters.
        checkpos += int.Parse(cyphermap.Substring(2, 2));
        if (checkpos != int.Parse(check, System.Globalization.NumberStyles.HexNumber))
        {
            return "";
        }
        return result;
    }

    public bool ValidateResponse(string response)
    {
        string result = DecodeString(response);
        if (result == "")
        {
            return false;
        }

        // Success requires the decoded digits to equal ReturnChar(6) through ReturnChar(20)
        // concatenated in order.
        if (result != ReturnChar(6) + ReturnChar(7) + ReturnChar(8) + ReturnChar(9) + ReturnChar(10) + ReturnChar(11) + ReturnChar(12) + ReturnChar(13) + ReturnChar(14) + ReturnChar(15) + ReturnChar(16) + ReturnChar(17) + ReturnChar(18) + ReturnChar(19) + ReturnChar(20))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns a one-character string per position; unknown positions give the empty string.
    /// </summary>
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
        }
        return "";
    }
}
