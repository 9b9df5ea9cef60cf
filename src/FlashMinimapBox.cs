/*
 * Pulses the attached RectTransform between its original size and 120% of it, using unscaled time
 * so the pulse continues while game time is scaled or paused.
 */
using UnityEngine;

public class FlashMinimapBox : MonoBehaviour
{
    // For pingpong animation
    float pingPongStart;
    Vector2 normalSize;
    RectTransform theRT;

    private void Awake()
    {
        theRT = GetComponent<RectTransform>();
        normalSize = theRT.sizeDelta;
    }

    void Update()
    {
        // A start time of zero means none has been taken yet, so the first frame records it.
        if (pingPongStart == 0)
        {
            pingPongStart = Time.unscaledTime;
        }
        // PingPong over doubled time moves from 1x to 1.2x in half a second, then back again.
        float scaling = Mathf.Lerp(1f, 1.2f, Mathf.PingPong((Time.unscaledTime - pingPongStart) * 2, 1f));
        theRT.sizeDelta = new Vector2(normalSize.x * scaling, normalSize.y * scaling);
    }
}
