/*
 * Pulses a TextMeshPro label's size and colour, with a matching outline, between its starting size
 * and that size plus incSize, and between dark and light orange. StartEffect captures the current
 * look and enables the component, and Update runs the cycle. StopEffect either restores the look
 * at once or lets the current cycle finish at the base size first.
 */
using UnityEngine;
using TMPro;

public class TextPulse : MonoBehaviour
{
	TextMeshProUGUI TheText;
    private Material m_TextMaterialInstance;

    float startSize,incSize = 10f;
	Color32 startTextColor, endTextColor, fromTextColor, toTextColor;
	float t, fromSize, toSize;
	int direction = 1;
    float defaultSize;
    Color32 defaultColour;
    private bool endEffect;

    void Update()
	{
		// Stops while timeScale is 0. t advances 1.5 per second, so each half-cycle takes about
		// 0.67 s, e.g. 30 to 40 and back with incSize 10.
		if (Time.timeScale == 0) return;

		t += Time.deltaTime * 1.5f;

		TheText.fontSize = Mathf.SmoothStep(fromSize, toSize, t); ;
		TheText.color = Color32.Lerp(fromTextColor, toTextColor, t);
        m_TextMaterialInstance.SetColor(ShaderUtilities.ID_OutlineColor, Color32.Lerp(fromTextColor, toTextColor, t));
        TheText.outlineWidth = 0.2f;
        if (t >= 1)
		{
			direction *= -1;

			// direction returns to 1 only after a shrinking half, when the text is back at its
			// base size, so a pending stop takes effect there.
			if (direction == 1)
			{
                if (endEffect)
                {
                    StopEffect(true);
                    return;
                }
                else
                {
                    fromSize = startSize;
                    toSize = startSize + incSize;
                    fromTextColor = startTextColor;
                    toTextColor = endTextColor;
                }
            }
            else 
            {
                fromSize = startSize + incSize;
                toSize = startSize;
                fromTextColor = endTextColor;
                toTextColor = startTextColor;
            }

            t =  0;
		}
	}

    public void StartEffect(float size)
    {
        incSize = size;
        StartEffect();
    }

    public void StartEffect()
    {
        // enabled doubles as the running flag: a second call while pulsing keeps the current cycle
        // going.
        if (enabled) return;

        if (TheText == null)
        {
            TheText = GetComponent<TextMeshProUGUI>();
            // fontMaterial gives this label its own material instance, so outline colour changes
            // apply only to this text.
            m_TextMaterialInstance = TheText.fontMaterial;
        }

        defaultSize = TheText.fontSize;
        defaultColour = TheText.color;

        startTextColor = Globals.GUIController.OrangeDarkColor;
        endTextColor = Globals.GUIController.OrangeLightColor;


        startSize = TheText.fontSize;
        fromSize = startSize;
        toSize = startSize + incSize;
        fromTextColor = startTextColor;
        toTextColor = endTextColor;
        t = 0;
        direction = 1;
        endEffect = false;

        enabled = true;
    }

    public void StopEffect(bool immediately)
    {
        if (!enabled) return;

        if (immediately)
        {
            TheText.fontSize = defaultSize;
            TheText.color = defaultColour;
            m_TextMaterialInstance.SetColor(ShaderUtilities.ID_OutlineColor, defaultColour);
            TheText.outlineWidth = 0f;
            enabled = false;
        }
        else endEffect = true;
    }

}
