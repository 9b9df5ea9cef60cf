using UnityEngine;
using UnityEngine.UI;

// Simple script to attempt a scale pulse for the compendium radar icon and trigger alert button.

public class ImageRawPulse : MonoBehaviour
{
	/// <summary>
	/// Scales a RawImage between 1 and 1 + incSize, with each half-cycle taking about 0.67 seconds.
	/// StartEffect must run before Update, since it is what fetches the image.
	/// </summary>
	public float incSize = 0.2f;
	private int direction = 1;

	// Is What Every Image You Want To Scale
	private UnityEngine.UI.RawImage TheImage;

	// Control Settings
	private float startSize;
	private float t = 0.0f;
	private float fromSize;
	private float toSize;
	private float defaultSize;

	private void Update()
	{
		// Do Not Run When the Game Is Paused
		if (Time.timeScale == 0)
			return;

		t += Time.deltaTime * 1.5f;

		// There is no SmoothStep for a Vector3, so to fake it, we get a smoothstep from every frame and manually set the scale with it
		float scale = Mathf.SmoothStep(fromSize, toSize, t);
		TheImage.rectTransform.localScale = new Vector3(scale, scale, scale);

		// ReverseState
		if (t >= 1)
		{
			direction *= -1;

			if (direction == 1)
			{
				// Scale

				fromSize = startSize;
				toSize = startSize + incSize;
			}
			else
			{
				// Scale
				fromSize = (startSize + incSize);
				toSize = startSize;
			}

			t = 0;
		}

	}

	public void StartEffect()
	{
		// If the effect is already started, return so this doesn't repeate itself
		if (enabled)
			return;

		// Store Components
		TheImage = GetComponent<UnityEngine.UI.RawImage>();

		// Store Default Scale
		defaultSize = 1.0f;

		// Ensure Scale
		startSize = 1.0f;

		// Ensure Direction
		direction = 1;
		// The scale is reset before the first frame so a restart does not begin from a leftover
		// size.
		TheImage.rectTransform.localScale = new Vector3(defaultSize, defaultSize, defaultSize);

		// Determine Lerping Settings
		fromSize = startSize;
		toSize = startSize + incSize;

		t = 0;

		// Start Effect
		enabled = true;
	}

	public void StopEffect()
	{
		// If the effect isn't already running, return so this doesn't repeate itself
		if (enabled == false)
			return;

		// Reset Visual Components
		TheImage.rectTransform.localScale = new Vector3(defaultSize, defaultSize, defaultSize);
		// Stop Effect
		enabled = false;
	}
}
