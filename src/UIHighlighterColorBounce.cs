/*
 * Pulses an Image between StartColor and EndColor on unscaled time. In its first animated frame it
 * also enables the four arrow images of the linked UIHighlighter.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIHighlighterColorBounce : MonoBehaviour {

	public UIHighlighter TheUIHighlighter;

	public float Speed = 5f;
	public float range = 17f;
	private float LOWEST_SIN = Mathf.Asin(-1f);
	public Color StartColor, EndColor;

	private float startTime = 0;

	private Image im;

	private bool skipFirstFrame;

	private void Awake() {
		im = GetComponent<Image>();
	}

	void OnEnable() {
		startTime = -1;
		im.color = StartColor;
		skipFirstFrame = true;
	}

	// Update is called once per frame
	void Update () {
		if(skipFirstFrame) {
			skipFirstFrame = false;
			return;
		}

		if(startTime == -1) {
			// With Speed 5 the first argument is 2.5π, so n is 1 and t is 1. Below, t maps the
			// sine's range of -1..1 onto 0..1 for the lerp.
			startTime = Time.unscaledTime - LOWEST_SIN;
			TheUIHighlighter.ArrowTop.GetComponent<Image>().enabled = true;
			TheUIHighlighter.ArrowBottom.GetComponent<Image>().enabled = true;
			TheUIHighlighter.ArrowLeft.GetComponent<Image>().enabled = true;
			TheUIHighlighter.ArrowRight.GetComponent<Image>().enabled = true;
		}
			
		float n = Mathf.Sin((Time.unscaledTime - startTime) * Speed);

		float t = (n + 1) / 2f;

		im.color = Color.Lerp(StartColor, EndColor, t);
	}
}
