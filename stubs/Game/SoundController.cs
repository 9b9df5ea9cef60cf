// Stand-in for sound playback: nothing is heard; calls back when a sound's length has passed.
using System;
using System.Collections;
using UnityEngine;

public class SoundController : MonoBehaviour
{
    /// <summary>
    /// Sound ids named in the scripts.
    /// </summary>
    public enum SOUNDS
    {
        BUTTONCLICK_0 = 0,
        PDA_OPEN_CLOSE = 1,
        BUTTON_OTHER_2 = 2,
        BUTTON_CLICK_GENERAL = 9
    }

    /// <summary>Length in seconds of each clip, indexed by sound id (the host fills it).</summary>
    public float[] ClipLengths;

    void Awake()
    {
        Globals.SoundController = this;
    }

    public float GetLength(int id)
    {
        return ClipLengths[id];
    }

    public void PlaySound(int id)
    {
    }

    /// <summary>
    /// Plays even if the sound is already playing; here the same record as PlaySound.
    /// </summary>
    public void PlaySoundForce(int id)
    {
        PlaySound(id);
    }

    /// <summary>
    /// Plays the sound and calls onFinished once its length has passed in real time.
    /// </summary>
    public void PlaySound(int id, Action onFinished)
    {
        PlaySound(id);
        StartCoroutine(CallWhenFinished(id, onFinished));
    }

    IEnumerator CallWhenFinished(int id, Action onFinished)
    {
        yield return new WaitForSecondsRealtime(GetLength(id));
        onFinished();
    }

    /// <summary>
    /// The live game fades the music volume (DevConsole restores 30 in the menu) over fadeTime
    /// seconds.
    /// </summary>
    public void ChangeVol(int volume, float fadeTime)
    {
    }
}
