/*
 * Handles four menu buttons. Each plays the click sound when the SoundOnOff preference is 0 and
 * then activates its own group of three objects: Classic, Knockout, Tim or One.
 */
using UnityEngine;

public class Animtr : MonoBehaviour
{

    public GameObject ClassicPart1;
    public GameObject ClassicPart2;
    public GameObject ClassicPart3;

    public GameObject KnockoutPart1;
    public GameObject KnockoutPart2;
    public GameObject KnockoutPart3;

    public GameObject TimPart1;
    public GameObject TimPart2;
    public GameObject TimPart3;

    public GameObject OnePart1;
    public GameObject OnePart2;
    public GameObject OnePart3;

    public AudioSource button;

    // Use this for initialization
    
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void classic()
    {
        // A missing key reads as 0, so the click plays until the preference is set to another
        // value.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        // Objects are only activated; nothing here deactivates them, so other groups stay as they
        // were.
        ClassicPart1.SetActive(true);
        ClassicPart2.SetActive(true);
        ClassicPart3.SetActive(true);
    }

    public void knockout()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        KnockoutPart1.SetActive(true);
        KnockoutPart2.SetActive(true);
        KnockoutPart3.SetActive(true);
    }

    public void tim()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        TimPart1.SetActive(true);
        TimPart2.SetActive(true);
        TimPart3.SetActive(true);
    }

    public void one()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        OnePart1.SetActive(true);
        OnePart2.SetActive(true);
        OnePart3.SetActive(true);
    }
}
