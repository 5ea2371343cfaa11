/*
 * Keeps the two audio sources in step with the saved "SoundOnOff" setting, checked every frame: 0
 * plays them, 1 stops them, any other value leaves them unchanged.
 */
using UnityEngine;

public class BackAudio : MonoBehaviour
{
    public AudioSource au;
    public AudioSource au2;
    static int DestroyBackground;

    // Start is called before the first frame update
    void Start()
    {
        au = GetComponent<AudioSource>();
        au2 = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {

            au.playOnAwake = true;

            // Checking isPlaying first stops a running clip from restarting from the start every
            // frame.
            if (au.isPlaying == false)
            {
                au.Play();
            }
            if (au2.isPlaying == false)
            {
                au2.Play();
            }

        }

        else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            au.playOnAwake = false;

            au.Stop();
            au2.Stop();
        }

    }

}
