// Stand-in for the sprite animator: nothing animates, so it calls the stop callback once the asked-for frames' time has passed.
using System;
using System.Collections;
using UnityEngine;

public class SpriteAnimator : MonoBehaviour
{
    public int StartFrame;
    public int EndFrame;
    public float FrameTime;
    public float StartDelay;
    Action stopCallBack;
    Coroutine running;

    public void SetStopCallBack(Action cb)
    {
        stopCallBack = cb;
    }

    /// <summary>
    /// Frames startFrame..endFrame, frameTime seconds each, after startDelay; a looping
    /// animation never stops.
    /// </summary>
    public void AnimationSet(int animID, int startFrame, int endFrame, float frameTime, float startDelay, bool loop, bool option1, bool option2, int option3)
    {
        StartFrame = startFrame;
        EndFrame = endFrame;
        FrameTime = frameTime;
        StartDelay = startDelay;
        if (running != null)
        {
            StopCoroutine(running);
        }
        running = loop ? null : StartCoroutine(PlayOnce());
    }

    IEnumerator PlayOnce()
    {
        yield return new WaitForSeconds(StartDelay + (Mathf.Abs(EndFrame - StartFrame) + 1) * FrameTime);
        running = null;
        if (stopCallBack != null)
        {
            stopCallBack();
        }
    }
}
