/*
 * Checks the game's UI animation components frame by frame through the test host: colour and scale
 * pulses, image fades, font size pulses, teleport text, highlighter arrows, message flashes, map
 * boxes and canvas sizing. Most tests start a bare game, switch on or find a component, and
 * advance time with "frames" or "wait". They then compare colours, sizes or enabled flags before
 * and after, and finally stop the effect and check that the starting values return. Some tests
 * reach the world through the main menu first, so that real game events drive the effect.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Xunit;

public class EffectsTests : GameTest
{
    [Fact]
    public void ImageEffectsAnimateAndStop()
    {
        Start();
        // The wheel label's colour pulse (WheelButton.SetEffect / ClearEffect)
        WheelButton wheel = Globals.ShipComputer.TheWheelController.GetComponentInChildren<WheelButton>(true);
        Globals.ShipComputer.gameObject.SetActive(true);
        Run("frames 1");
        Image label = wheel.TheText;
        Color before = label.color;
        wheel.SetEffect();
        // Colours are sampled ten frames apart; a difference shows the pulse keeps changing
        // instead of setting a colour once.
        Run("frames 10");
        Color mid = label.color;
        Run("frames 10");
        Assert.NotEqual(mid, label.color);
        Assert.True(label.transform.localScale.x > 1f);
        // ClearEffect restores the exact colour and unit scale at once, with no further frames
        // needed.
        wheel.ClearEffect();
        Assert.Equal(before, label.color);
        Assert.Equal(1f, label.transform.localScale.x);

        // A fade out that no fade in started
        GameObject faded = new GameObject("Faded", typeof(RectTransform), typeof(Image), typeof(ImageFade));
        // StopEffect is called on a fresh component that was never faded in; after 1.1 seconds the
        // alpha is 0 and the component has disabled itself.
        faded.GetComponent<ImageFade>().StopEffect();
        Run("wait 1.1");
        Assert.Equal(0f, faded.GetComponent<Image>().color.a);
        Assert.False(faded.GetComponent<ImageFade>().enabled);
    }

    [Fact]
    public void TextPulseGrowsAndStopsAtTheEndOfACycle()
    {
        Start();
        GameObject go = Globals.GUI_Hud.transform.Find("TeleportText").gameObject;
        go.SetActive(true);
        TextMeshProUGUI text = go.GetComponent<TextMeshProUGUI>();
        TextPulse pulse = go.GetComponent<TextPulse>();
        // Baseline size, compared against after the pulse grows and after each stop.
        float size = text.fontSize;
        Run("send Canvas/GUI_Hud/TeleportText StartEffect");
        Run("frames 30");
        Assert.True(text.fontSize > size);
        // A soft stop waits for the end of the cycle
        Run("send Canvas/GUI_Hud/TeleportText StopEffect False", "frames 2");
        Assert.True(pulse.enabled);
        Run("frames 90");
        Assert.False(pulse.enabled);
        Assert.Equal(size, text.fontSize);
        // A later pulse keeps going past one cycle
        Run("send Canvas/GUI_Hud/TeleportText StartEffect", "frames 150");
        Assert.True(pulse.enabled);
        Run("send Canvas/GUI_Hud/TeleportText StopEffect True");
        Assert.Equal(size, text.fontSize);
    }

    [Fact]
    public void TheTeleportTextShowsAndPulsesWhileAWorldLoads()
    {
        Start();
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/SkipTutorial", "click Canvas/GameDifficulty/Start", "wait 0.5");
        TextMeshProUGUI text = Globals.GUI_Hud.TeleportText.GetComponent<TextMeshProUGUI>();
        float size = text.fontSize;
        // Teleporting reads the world's grid over the click's frame and the next
        Run("click Canvas/ShipComputer/ShipTeleporter/TeleportButton");
        Assert.True(text.gameObject.activeInHierarchy);
        Run("frames 1");
        Assert.True(text.gameObject.activeInHierarchy);
        Assert.True(text.fontSize > size);
        Assert.Contains("(gone) Canvas/GUI_Hud/TeleportText", Run("frames 1"));
        Assert.Equal(size, text.fontSize);
    }

    [Fact]
    public void TeleportTextAnimatesItsDots()
    {
        Start();
        GameObject go = Globals.GUI_Hud.transform.Find("TeleportText").gameObject;
        go.SetActive(true);
        // Without a debug counter the text shows dots; setting a maximum of 3 and a value of 2
        // replaces them with "(2/3)" on the next frame.
        Assert.Contains("TeleportText: \"..\"", Run("wait 0.5"));
        go.GetComponent<TeleportTextAnimate>().SetDebugCounterMax(3);
        go.GetComponent<TeleportTextAnimate>().SetDebugCounter(2);
        Assert.Contains("\"(2/3)\"", Run("frames 1"));
    }

    [Fact]
    public void UIHighlighterFramesATargetWithBouncingArrowsAndGoesBack()
    {
        Start();
        UIHighlighter hl = Globals.GUIController.UIHighlighterContainer.GetComponentInChildren<UIHighlighter>(true);
        Transform target = Globals.GUIController._MainMenu.transform;
        // The highlight is parented to the target and given the requested size; only the arrows in
        // the flag mask are active, so Top is on and Bottom is off.
        hl.StartHighlight(UIHighlighter.HighlightType.NORMAL, UIHighlighter.ArrowsType.TOP | UIHighlighter.ArrowsType.LEFT, target, new Vector2(100, 50), true);
        Assert.Equal(target, hl.transform.parent);
        Assert.Equal(new Vector2(100, 50), hl.rt.sizeDelta);
        Assert.True(hl.ArrowTop.activeSelf);
        Assert.False(hl.ArrowBottom.activeSelf);
        // After two frames the arrow image is enabled; ten more frames move the arrow and change
        // the backdrop colour, whose alpha must stay within the range checked.
        Run("frames 2");
        Assert.True(hl.ArrowTop.GetComponent<Image>().enabled);
        Image back = hl.BackgroundPanel.GetComponent<Image>();
        Vector2 arrow = hl.ArrowTop.GetComponent<RectTransform>().anchoredPosition;
        Color colour = back.color;
        Run("frames 10");
        Assert.NotEqual(arrow, hl.ArrowTop.GetComponent<RectTransform>().anchoredPosition);
        Assert.NotEqual(colour, back.color);
        Assert.InRange(back.color.a, 0f, 0.5882353f);
        // Stopping puts the highlighter back under its container and deactivates it.
        hl.StopHighlight();
        Assert.Equal(Globals.GUIController.UIHighlighterContainer.transform, hl.transform.parent);
        Assert.False(hl.gameObject.activeSelf);
    }

    [Fact]
    public void MessageFlashAndMapBoxAnimate()
    {
        Start();
        Run("click Canvas/MainMenu/NewGame", "click Canvas/GameDifficulty/Normal", "click Canvas/GameDifficulty/SkipTutorial", "click Canvas/GameDifficulty/Start", "wait 0.5",
            "click Canvas/ShipComputer/ShipTeleporter/TeleportButton", "wait 1");
        // A message issued in the world creates its HUD item; fifteen frames later the backdrop
        // equals neither GUI colour, so the flash is mid-change.
        Globals.DataStorePirateMessages.IssueMsg(5, false, false);
        Run("frames 1");
        HUDMsgItem item = Globals.GUI_Messages.MessageContainer.transform.GetChild(0).GetComponent<HUDMsgItem>();
        Run("frames 15");
        Assert.NotEqual(Globals.GUIController.BackgroundVeryDarkColor, item.MainAreaBackground.color);
        Assert.NotEqual(Globals.GUIController.BackgroundLightColor, item.MainAreaBackground.color);
        // Five cycles of a second each, then it stops
        Run("wait 5.2");
        Assert.False(item.GetComponent<HUDMsgFlash>().enabled);

        // A flashing chest box on the map grows and shrinks
        GameObject box = Globals.GUI_Hud.MiniMap.FlashingChests[0];
        // The size is set to 10 by 10 first, so growth is measured from a known start once
        // FlashChest starts the flash.
        box.GetComponent<RectTransform>().sizeDelta = new Vector2(10, 10);
        Globals.GUI_Hud.MiniMap.FlashChest(0, 5, 5, true);
        Run("frames 15");
        Assert.True(box.GetComponent<RectTransform>().sizeDelta.x > 10f);
    }

    [Fact]
    public void TheCanvasKeepsItsObjectsAtItsSize()
    {
        Start();
        // The canvas keeps its registered objects at its size
        Assert.Equal(new Vector2(Screen.width, Screen.height), Globals.GUIController.ScreenScalerUI.GetComponent<RectTransform>().sizeDelta);
        GameObject go = new GameObject("Scaled", typeof(RectTransform));
        Scene.Canvas.GetComponent<MainCanvas>().AddGO(go);
        Assert.Equal(new Vector2(Screen.width, Screen.height), go.GetComponent<RectTransform>().sizeDelta);
    }
}
