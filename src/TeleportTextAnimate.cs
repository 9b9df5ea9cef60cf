/*
 * Animates the text as a row of dots that grows to seven and shrinks back to none, one step every
 * 0.2 s of unscaled time so it keeps moving while paused, and shows a progress counter.
 */
using TMPro;
using UnityEngine;

public class TeleportTextAnimate : MonoBehaviour
{
	public TextMeshProUGUI theCounter;

	TextMeshProUGUI theTMP;
	int count, dir;
	float lastUpd;


	private void OnEnable()
	{
		theTMP = GetComponent<TextMeshProUGUI>();
		theTMP.text = "";
		count = 0;
		dir = 1;
		lastUpd = Time.unscaledTime;
	}


	//debug
	int debugCounter, debugLastCounter, debugMaxCounter;
	private void Update()
	{
		if (Time.unscaledTime - lastUpd > 0.2f)
		{
			count += dir;
			theTMP.text = ".......".Substring(0, count);
			if (count == 7 || count == 0) dir *= -1;
			lastUpd = Time.unscaledTime;
		}

		if (debugLastCounter != debugCounter)
		{
			theCounter.text = "(" + debugCounter + "/" + debugMaxCounter + ")";
			debugLastCounter = debugCounter;
		}
	}

	public void SetDebugCounterMax(int max)
	{
		debugCounter = 0;
		// -1 forces the counter label to redraw on the next Update, even if the count stays 0.
		debugLastCounter = -1;
		debugMaxCounter = max;
	}
	public void SetDebugCounter(int counter)
	{
		debugCounter = counter;
	}
}
