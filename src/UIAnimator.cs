/*
 * Plays a sprite sequence on an Image, one frame per AnimationSpeed seconds of game time, then
 * either loops or hides itself and calls the finish callback.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public class UIAnimator : MonoBehaviour
{
    public Image TheImage;
    public Sprite[] TheFrames;
    public float AnimationSpeed;
    public bool loop;

    float AnimStartTime;
    int CurrFrame;

    Action callback;


    void Update()
    {
        if (Time.timeScale == 0) return;

        // E.g. AnimationSpeed 0.1 and 0.35 s elapsed gives frame 3; CurrFrame then steps by one
        // per Update until it matches.
        int frame = (int)((Time.time - AnimStartTime) / AnimationSpeed);

        if (frame != CurrFrame)
        {
            if (frame >= TheFrames.Length)
            {
                if (loop)
                {
                    // Set to -1 so the increment below shows frame 0 again.
                    CurrFrame = -1;
                    AnimStartTime = Time.time;
                }
                else
                {
                    gameObject.SetActive(false);
                    if (callback!=null) callback();
                    return;
                }
            }

            CurrFrame++;

            TheImage.sprite = TheFrames[CurrFrame];
        }
    }

    public void StartAnim(Action finishCallback)
    {
        callback = finishCallback;
        CurrFrame = -1;
        AnimStartTime = Time.time;
        TheImage.sprite = TheFrames[0];
        gameObject.SetActive(true);
    }
}
