using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A window's background, coloured for the world the player is in (the first colour in the menu
/// and on the ship).
/// </summary>
public class PanelBackground : MonoBehaviour
{
    public Image TheBackground;

    public int GetWorldBackgroundColorIdx()
    {
        return Mathf.Clamp(Globals.DataStoreGeneral.CurrWorldID, 0, Consts.UI_INFO.BACKGROUND_IMG_COLORS.WORLDS_INPUTS.Length - 1);
    }

    public void CalcBackground()
    {
        CalcBackground(GetWorldBackgroundColorIdx(), GetWorldBackgroundColorIdx());
    }

    // On the ship: the colour of the planet selected in the teleporter
    public void CalcShipBackground()
    {
        CalcBackground(Globals.ShipTeleporter.SelectedPlanetID, 0);
    }

    // The colour of one world with the panel alpha of another
    public void CalcBackground(int colorIdx, int alphaIdx)
    {
        Color c = Consts.UI_INFO.BACKGROUND_IMG_COLORS.WORLDS_INPUTS[colorIdx];
        c.a = Consts.UI_INFO.BACKGROUND_IMG_ALPHA_PANELS.ALPHA_VAL[alphaIdx];
        TheBackground.color = c;
    }
}
