using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loops an image's color between two colors, and optionally its scale between 1 and 1.07, one
/// half-cycle per 1/speed seconds.
/// </summary>
public class ImagePulse : MonoBehaviour
{
	private float incSize = 0.07f;
	private int direction = 1;
	private bool runDuringPause;

	// Is What Every Image You Want To Pulse
	private UnityEngine.UI.Image TheImage;

	// Control Settings
	private float startSize;

	// Internal Settings       
	private UnityEngine.Color32 startTextColor;
	private UnityEngine.Color32 endTextColor;

	private UnityEngine.Color32 fromTextColor;
	private UnityEngine.Color32 toTextColor;

	private float t = 0.0f;
	private float fromSize;
	private float toSize;
	private float defaultSize;
	private UnityEngine.Color32 defaultColour;
	private float pulseSpeed;
	private bool pulseScale;

	private void Update()
	{

		// When Pausing Game and Still Updating the UI
		if (runDuringPause)
		{
			// Unscaled time keeps the pulse running while the game is paused.
			t += Time.unscaledDeltaTime * pulseSpeed;
		}
		// Default - Normal Conditions
		else
		{
			// Do Not Run When the Game Is Paused
			if (Time.timeScale == 0)
				return;

			t += Time.deltaTime * pulseSpeed;
		}

		if(pulseScale)
        {
			// There is no SmoothStep for a Vector3, so to fake it, we get a smoothstep from every frame and manually set the scale with it
			float scale = Mathf.SmoothStep(fromSize, toSize, t);
			TheImage.rectTransform.localScale = new Vector3(scale, scale, scale);
		}


		TheImage.color = UnityEngine.Color32.Lerp(fromTextColor, toTextColor, t);


		// ReverseState
		if (t >= 1)
		{
			// Each time t reaches 1 the direction and both endpoints swap, and t restarts from 0.
			direction *= -1;

			if (direction == 1)
			{
				// Scale

				fromSize = startSize;
				toSize = startSize + incSize;
				// Fading
				fromTextColor = startTextColor;
				toTextColor = endTextColor;
			}
			else
			{
				// Scale
				fromSize = (startSize + incSize);
				toSize = startSize;
				// Fading
				fromTextColor = endTextColor;
				toTextColor = startTextColor;
			}

			t = 0;
		}

	}

	public void StartEffect(float speed, bool scale, Color sColor, Color eColor)
    {
		StartEffect(speed, scale, sColor, eColor, false);
    }

	public void StartEffect(float speed, bool scale, Color sColor, Color eColor, bool rdp)
	{
		// If the effect is already started, return so this doesn't repeate itself
		if (enabled)
			return;

		// Able To Pulse when Game Is Paused - Used for level up system
		runDuringPause = rdp;

		// Save
		pulseSpeed = speed;
		pulseScale = scale;

		// Store Components
		TheImage = GetComponent<UnityEngine.UI.Image>();

		// Store Default Scale
		defaultSize = 1.0f;
		// Saved so StopEffect can put back the color the image had before the pulse started.
		defaultColour = TheImage.color;

		// Store Colour
		startTextColor = sColor;
		endTextColor = eColor;

		// Ensure Scale
		startSize = 1.0f;

		// Ensure Direction
		direction = 1;

		// Determine Lerping Settings
		fromSize = startSize;
		toSize = startSize + incSize;
		// Fading
		fromTextColor = startTextColor;
		toTextColor = endTextColor;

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
		// The scale is reset to 1 even when only the color was pulsing.
		TheImage.color = defaultColour;
		// Stop Effect
		enabled = false;
	}
}
