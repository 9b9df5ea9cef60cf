/*
 * Scales an image back and forth, with smooth easing, between its scale from Awake and bigSize
 * times that scale. Every enable restarts the pulse from that scale, growing first. Nothing moves
 * while time scale is zero.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ImagePulseSize : MonoBehaviour
{

	public float bigSize = 1.8f;
	private float startSize = 1.0f;
	private int direction = 1;

	// Is What Every Image You Want To Scale
	private UnityEngine.UI.Image TheImage;

	private float t = 0.0f;
	private float fromSize;
	private float toSize;

	private float defaultSizeX;
	private float defaultSizeY;

	private void Awake()
	{
		TheImage = GetComponent<UnityEngine.UI.Image>();
		defaultSizeX = TheImage.rectTransform.localScale.x;
		defaultSizeY = TheImage.rectTransform.localScale.y;
	}

	void OnEnable()
	{
		startSize = 1.0f;
		direction = 1;
		TheImage.rectTransform.localScale = new Vector3(defaultSizeX, defaultSizeY, 1);

		fromSize = startSize;
		toSize = bigSize;

		t = 0;
	}

	private void Update()
	{
		// Do Not Run When the Game Is Paused
		if(Time.timeScale == 0)
            return;

		// At 1.5 per second, each grow or shrink leg takes about 0.67 seconds.
		t += Time.deltaTime * 1.5f;

		float sz = Mathf.SmoothStep(fromSize, toSize, t);

		// Only x and y scale, and z is kept at 1.
		TheImage.rectTransform.localScale = new Vector3(defaultSizeX * sz, defaultSizeY * sz, 1);

		// ReverseState
		if (t >= 1)
		{
			direction *= -1;

			if (direction == 1)
			{
				// Scale
				fromSize = startSize;
				toSize = bigSize;
			}
			else
			{
				// Scale
				fromSize = bigSize;
				toSize = startSize;
			}

			// t restarts at zero rather than carrying the overshoot, so each leg starts exactly at
			// its end size.
			t = 0;
		}
	}
}
