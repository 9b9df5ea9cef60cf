/*
 * Bobs a RectTransform along dir around the position it had at Awake, with amplitude range. It
 * uses unscaled time, so it keeps moving while the game is paused.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIHighlighterBounce : MonoBehaviour {

	public float speed = 5f;
	public float range = 17f;
	public Vector2 dir = Vector2.zero;
	private float HIGHEST_SIN = Mathf.Asin(1);

	private float startTime = 0;
	private Vector2 startPos;

	private RectTransform rt;

	private bool skipFirstFrame;

	private void Awake() {
		rt = GetComponent<RectTransform>();
		startPos = rt.anchoredPosition;
	}

	void OnEnable() {
		startTime = -1;
		Vector2 start = new Vector2(dir.x * range, dir.y * range);
		rt.anchoredPosition = startPos + start;
		skipFirstFrame = true;
	}

	// Update is called once per frame
	void Update () {
		if(skipFirstFrame) {
			skipFirstFrame = false;
			return;
		}

		// Starting the clock π/2 early makes the first value match the offset set in OnEnable.
		// With speed 5 the argument is 2.5π, whose sine is 1, so the offset is the full range.
		if(startTime == -1) {
			startTime = Time.unscaledTime - HIGHEST_SIN;
		}

		float theRange = Mathf.Sin((Time.unscaledTime - startTime) * speed)*range;

		Vector2 dirRange = new Vector2(dir.x * theRange, dir.y * theRange);
		rt.anchoredPosition = startPos + dirRange;
	}
}
