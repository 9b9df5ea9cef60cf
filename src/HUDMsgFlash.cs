/*
 * After FlashNew, this pulses a HUD message item between dark and light. The background colour
 * shifts, and the outline and text fade between full and 0.6 alpha. It stops after
 * Consts.HUD.NEW_MSG_PULSATE_CYCLES cycles, or once another item becomes current.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Networking;


[RequireComponent(typeof(HUDMsgItem))]
public class HUDMsgFlash : MonoBehaviour
{
	private int flashCycles;
	private float t;
	private int dir;
	HUDMsgItem theMsg;

	private void Awake()
	{
		enabled = false;
		theMsg = GetComponent<HUDMsgItem>();
	}

	private void Update()
	{
		// t moves 2 per scaled second, so one dark-light-dark cycle takes one second at normal
		// time scale.
		t += Time.deltaTime * 2 * dir;
		t = Mathf.Clamp01(t);

		// Animate The Flash
		theMsg.MainAreaBackground.color = Color.Lerp(Globals.GUIController.BackgroundVeryDarkColor, Globals.GUIController.BackgroundLightColor, t);

		Color line = theMsg.MainOutLine.color;
		line.a = Mathf.Lerp(1.0f, 0.6f, t);
		theMsg.MainOutLine.color = line;

		Color text = theMsg.Text.color;
		text.a = Mathf.Lerp(1.0f, 0.6f, t);
		theMsg.Text.color = text;

		// If We're at the end of the loop
		if (t <= 0.0f || t >= 1.0f)
		{

			// Swap Lerp Direction
			dir *= -1;

			// Count Number of Cycles Then Stop
			if (t <= 0.0f)
			{
				flashCycles++;
				// Cycles are counted only at the dark end, so the flash stops with the background
				// dark and full alpha.
				if (flashCycles == Consts.HUD.NEW_MSG_PULSATE_CYCLES || Globals.GUI_Messages.CurrItem != transform.GetSiblingIndex())
				{
					enabled = false;
				}
			}
		}
	}

	public void FlashNew()
	{
		enabled = true;
		flashCycles = 0;
		t = 0;
		dir = 1;
	}
	public void FlashInstaStop()
    {
		enabled = false;
    }
}
