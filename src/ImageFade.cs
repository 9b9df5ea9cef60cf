using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades an image's alpha up to 255 or down to 0 using scaled time; it pauses while timeScale is 0.
/// </summary>
public class ImageFade : MonoBehaviour
{
	private UnityEngine.UI.Image theImage;
	private Color32 startColor;
	private Color32 endColor;
	private int dir = 0;
	private float t = 0;
	// Fade speed in fades per second; a stop before any start fades out over one second.
	private float speed = 1;

	private void Update()
	{
		if (Time.timeScale == 0) return;

		t += Time.deltaTime * speed;
		theImage.color = Color32.Lerp(startColor, endColor, t);

		// Snaps to the end color because t can pass 1 in the last frame. Fading out leaves the
		// object active at alpha 0.
		if (t > 1.0f)
		{
			theImage.color = endColor;
			enabled = false;
			t = 0;
		}
	}

	public void StartEffect(float s)
	{
		// Ignores repeat calls while a fade-in is already running.
		if (gameObject.activeInHierarchy && dir == 1)
		{
			return;
		}

		// The fade always starts from the current color, so reversing halfway does not jump.
		theImage = GetComponent<UnityEngine.UI.Image>();

		startColor = theImage.color;
		endColor = startColor;
		endColor.a = 255;

		speed = s;
		dir = 1;
		t = 0;

		// Activated before enabling; activating later would show a one-frame flash.
		gameObject.SetActive(true); // Fundamentally passing in True. Don't make this 'True' below or there's a flash when it's disabled before doing this.
		enabled = true;
	}

	public void StopEffect()
	{
		if (gameObject.activeInHierarchy && dir == -1)
		{
			return;
		}

		theImage = GetComponent<UnityEngine.UI.Image>();

		startColor = theImage.color;
		endColor = startColor;
		endColor.a = 0;

		dir = -1;
		t = 0;

		// Don't do this "true" above when it does disappearer it'll flash for 1 frame in the save game slots
		enabled = true;

	}
}
