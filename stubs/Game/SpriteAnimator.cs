// Stand-in for the sprite animator: records the animation asked for and, since nothing animates, calls the stop callback once its frames' time has passed.
using System;
using System.Collections;
using UnityEngine;

public class SpriteAnimator : MonoBehaviour
{
    public int AnimID = -1;
    public int StartFrame;
    public int EndFrame;
    public float FrameTime;
    public float StartDelay;
    public bool Loop;
    public bool Option1;
    public bool Option2;
    public int Option3;
    public bool Playing;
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
        AnimID = animID;
        StartFrame = startFrame;
        EndFrame = endFrame;
        FrameTime = frameTime;
        StartDelay = startDelay;
        Loop = loop;
        Option1 = option1;
        Option2 = option2;
        Option3 = option3;
        Playing = true;
        if (running != null)
        {
            StopCoroutine(running);
        }
        running = loop ? null : StartCoroutine(PlayOnce());
    }

    IEnumerator PlayOnce()
    {
        yield return new WaitForSeconds(StartDelay + (Mathf.Abs(EndFrame - StartFrame) + 1) * FrameTime);
        Playing = false;
        running = null;
        if (stopCallBack != null)
        {
            stopCallBack();
        }
    }
}
