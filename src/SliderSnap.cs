using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the Slider on the same object on whole steps of Step, whether set by code or moved by
/// the player.
/// </summary>
public class SliderSnap : MonoBehaviour
{
	public float Step = 1;

	private void Awake()
	{
		GetComponent<Slider>().onValueChanged.AddListener(SetSliderVal);
	}

	public void SetSliderVal(float v)
	{
		GetComponent<Slider>().value = Mathf.Round(v / Step) * Step;
	}
}
