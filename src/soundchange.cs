/*
 * Writes this object's Inspector soundnum into soundloop's static selector at start and every
 * frame, choosing the track.
 */
using System;
using UnityEngine;

[Serializable]
public class soundchange : MonoBehaviour
{
    public float soundnum;

    public virtual void Start()
    {
        soundloop.soundnum=soundnum;
    }

    public virtual void Update()
    {
        soundloop.soundnum=soundnum;
    }
}
