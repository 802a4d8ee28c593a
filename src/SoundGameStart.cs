/*
 * Plays this object's audio from Start for delay seconds of scaled game time, then pauses it.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class SoundGameStart : MonoBehaviour
{
    public float delay;

    public SoundGameStart()
    {
    }

    public virtual IEnumerator Start()
    {
        audio.Play();
        yield return new WaitForSeconds(delay);
        audio.Pause();
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
