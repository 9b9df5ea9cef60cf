using UnityEngine;

/// <summary>
/// The marker on the planet map's current teleporter: it pulses from its starting size, and
/// starts over whenever it is moved.
/// </summary>
public class MarkerController : MonoBehaviour
{
	private Vector3 normalScale = Vector3.one;
	private float startTime;

	/// <summary>
	/// Hidden until the map has placed it on the current teleporter.
	/// </summary>
	public void MarketInit()
	{
		normalScale = Vector3.one;
		gameObject.SetActive(false);
		ResetMarker();
	}

	public void ResetMarker()
	{
		startTime = Time.unscaledTime;
		transform.localScale = normalScale;
	}

	private void Update()
	{
		transform.localScale = normalScale * Mathf.Lerp(1f, 1.2f, Mathf.PingPong((Time.unscaledTime - startTime) * 2, 1f));
	}
}
