/*
 * Plays one of two clips on an object kept across scene loads, chosen by the static soundnum; a
 * clip starts once when selected.
 */
using System;
using UnityEngine;

[Serializable]
public class soundloop : MonoBehaviour
{
    public AudioClip sou1;

    public AudioClip sou2;

    [NonSerialized]
    public static float soundnum;

    private float tim1;

    private float tim2;

    public virtual void Start()
    {
        UnityEngine.Object.DontDestroyOnLoad(gameObject);
        tim1=0;
        tim2=0;
        // Keeps the screen from dimming while playing.
        Screen.sleepTimeout=SleepTimeout.NeverSleep;
    }

    public virtual void FixedUpdate()
    {
        // tim1 reaches 1 on the first fixed step with soundnum 1; setting it to 3 stops replays,
        // and zeroing tim2 lets sou2 start on the next switch.
        if (soundnum==1)
        {
            tim1+=1;
            if (tim1==1)
            {
                audio.clip=sou1;
                audio.Play();
                tim1=3;
                tim2=0;
            }
        }
        if (soundnum==2)
        {
            tim2+=1;
            if (tim2==1)
            {
                audio.clip=sou2;
                audio.Play();
                tim2=3;
                tim1=0;
            }
        }
    }
}
