/*
 * Frames a UI element as a highlight. StartHighlight reparents this object under the target, sizes
 * or stretches its RectTransform, applies padding, chooses which arrows are active and sets the
 * background panel's end alpha, then activates the object. Arrow images stay off until
 * UIHighlighterColorBounce turns them on in its first animated frame, so arrows appear only once
 * the pulse starts. StopHighlight hides the object and puts it back under the GUI controller's
 * container.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public class UIHighlighter : MonoBehaviour {

	/// <summary>
	/// ALL has its own bit, so it shows every arrow only when that bit is set; NONE sets neither
	/// ALL nor any of the four arrow bits, so no arrow shows.
	/// </summary>
	[Flags]
	public enum ArrowsType {
		TOP=0x01,
		BOTTOM=0x02,
		LEFT=0x04,
		RIGHT=0x08,
		ALL=0x10,
		NONE=0x20
	}

	public enum HighlightType {
		NORMAL=0x00,
		STRETCH=0x01
	}

	public RectTransform rt;
	public GameObject ArrowTop, ArrowBottom, ArrowLeft, ArrowRight;
	public UIHighlighterColorBounce BackgroundPanel;

	/// <summary>
	/// These overloads forward to the six-argument form, using zero for a missing size or padding
	/// and false for strongBackground.
	/// </summary>
	public void StartHighlight(HighlightType type, ArrowsType at, Transform parent, Vector4 padding) {
		StartHighlight(type, at, parent, Vector2.zero, padding, false);
	}

	public void StartHighlight(HighlightType type, ArrowsType at, Transform parent, Vector2 size) {
		StartHighlight(type, at, parent, size, Vector4.zero, false);
	}

	public void StartHighlight(HighlightType type, ArrowsType at, Transform parent, Vector2 size, Vector4 padding) {
		StartHighlight(type, at, parent, size, padding, false);
	}

	public void StartHighlight(HighlightType type, ArrowsType at, Transform parent, Vector4 padding, bool strongBackground) {
		StartHighlight(type, at, parent, Vector2.zero, padding, strongBackground);
	}

	public void StartHighlight(HighlightType type, ArrowsType at, Transform parent, Vector2 size, bool strongBackground) {
		StartHighlight(type, at, parent, size, Vector4.zero, strongBackground);
	}

	public void StartHighlight(HighlightType type, ArrowsType at, Transform parent, Vector2 size, Vector4 padding, bool strongBackground) {
		gameObject.transform.SetParent(parent, false);

		// NORMAL pins both anchors to the parent's centre, so sizeDelta is the literal size.
		// STRETCH spans the whole parent with a zero sizeDelta, so the size argument is ignored.
		if(type == HighlightType.NORMAL) {
			rt.anchorMin = new Vector2(0.5f, 0.5f);
			rt.anchorMax = new Vector2(0.5f, 0.5f);
			rt.sizeDelta = size;
		} else {
			rt.anchorMin = Vector2.zero;
			rt.anchorMax = Vector2.one;
			rt.sizeDelta = Vector2.zero;
		}

		rt.anchoredPosition = Vector2.zero;
		rt.localScale = Vector3.one;
		// Padding moves the edges of that frame in; with NORMAL and padding (10,0,0,0) the left
		// edge moves in by 10 and the width shrinks by 10.
		rt.offsetMin += new Vector2(padding.x, padding.w);
		rt.offsetMax += new Vector2(-padding.z, -padding.y);

		// Each arrow is active if its own flag or ALL is set, but its Image stays disabled until
		// the background pulse begins.
		ArrowTop.SetActive(at.HasFlag(ArrowsType.TOP) || at.HasFlag(ArrowsType.ALL));
		ArrowTop.GetComponent<Image>().enabled = false;
		ArrowBottom.SetActive(at.HasFlag(ArrowsType.BOTTOM) || at.HasFlag(ArrowsType.ALL));
		ArrowBottom.GetComponent<Image>().enabled = false;
		ArrowLeft.SetActive(at.HasFlag(ArrowsType.LEFT) || at.HasFlag(ArrowsType.ALL));
		ArrowLeft.GetComponent<Image>().enabled = false;
		ArrowRight.SetActive(at.HasFlag(ArrowsType.RIGHT) || at.HasFlag(ArrowsType.ALL));
		ArrowRight.GetComponent<Image>().enabled = false;

		if(strongBackground) {
			BackgroundPanel.EndColor.a = 0.5882353f;
		} else {
			BackgroundPanel.EndColor.a = 0.3921569f;
		}

		gameObject.SetActive(true);
	}

	public void StopHighlight() {
		gameObject.SetActive(false);
		transform.SetParent(Globals.GUIController.UIHighlighterContainer.transform, false);
	}
}
