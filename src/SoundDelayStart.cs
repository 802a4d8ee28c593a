/*
 * Keeps this object's audio paused for delay seconds of scaled game time from Start, then plays
 * it.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class SoundDelayStart : MonoBehaviour
{
    public float delay;

    public SoundDelayStart()
    {
    }

    public virtual IEnumerator Start()
    {
        audio.Pause();
        yield return new WaitForSeconds(delay);
        audio.Play();
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
