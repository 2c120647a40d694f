/*
 * Treats the saved master volume as an on/off switch. Start counts launches and loads the volume.
 * Update applies the saved value and shows the matching icon. Entering the trigger named
 * TriggerPoint flips the saved value.
 */
using System;
using UnityEngine;

[Serializable]
public class stopsound : MonoBehaviour
{
    /// <summary>
    /// True when the saved volume is 0, meaning the next trigger entry turns sound on.
    /// </summary>
    public bool sound;

    public float vol;

    [NonSerialized]
    public static int soundck;

    public AudioClip soundclip;

    public GameObject[] soundonoff;

    public stopsound()
    {
        sound=true;
    }

    public virtual void Start()
    {
        gameObject.AddComponent(typeof(AudioSource));
        // Launch counter kept in PlayerPrefs as a float; a missing key reads as 0, so the first
        // launch stores 1.
        soundck=(int)(PlayerPrefs.GetFloat("soundck")+1);
        PlayerPrefs.SetFloat("soundck",soundck);
        PlayerPrefs.Save();
        // On the first launch vol is unset and reads 0 here; the default of 1 is saved below and
        // applied by the next Update.
        AudioListener.volume=PlayerPrefs.GetFloat("vol");
        vol=PlayerPrefs.GetFloat("vol");
        if (PlayerPrefs.GetFloat("soundck")<=1)
        {
            PlayerPrefs.SetFloat("vol",1.0f);
            PlayerPrefs.Save();
        }
        sound=PlayerPrefs.GetFloat("vol")==0;
    }

    public virtual void Update()
    {
        vol=PlayerPrefs.GetFloat("vol");
        AudioListener.volume=vol;
        // Exact comparisons: only 0 and 1 switch the icons, and any other saved value leaves them
        // as they were.
        if (vol==1.0f)
        {
            soundonoff[0].SetActive(true);
            soundonoff[1].SetActive(false);
        }
        if (vol==0)
        {
            soundonoff[0].SetActive(false);
            soundonoff[1].SetActive(true);
        }
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name=="TriggerPoint")
        {
            // The object is enlarged while inside the trigger and returns to 3, 1, 1 on exit.
            transform.localScale=new Vector3(3.2f,1.2f,1.2f);
            audio.clip=soundclip;
            audio.Play();
            // Each trigger entry toggles the setting, alternating saved volume between 1 and 0,
            // starting from the saved volume.
            if (sound)
            {
                sound=false;
                vol=1.0f;
                PlayerPrefs.SetFloat("vol",vol);
                PlayerPrefs.Save();
            }
            else if (!sound)
            {
                vol=0;
                sound=true;
                PlayerPrefs.SetFloat("vol",vol);
                PlayerPrefs.Save();
            }
        }
    }

    public virtual void OnTriggerExit(Collider col)
    {
        if (col.gameObject.name=="TriggerPoint")
        {
            transform.localScale=new Vector3(3.0f,1.0f,1.0f);
            audio.clip=soundclip;
            audio.Stop();
        }
    }
}
