/*
 * Drives the main menu. Button handlers switch which canvases are enabled and play a click sound
 * when the saved "SoundOnOff" preference is 0. The sound toggle flips that preference between 0
 * (on) and 1 (off) and sets the global listener volume to match. Start uses a one-shot flag from
 * PauseSetting to choose between the start screen and the level-select screen. On application
 * quit, the accumulated play time is saved and sent with quit events through Unity Analytics.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class PlayScreen : MonoBehaviour
{
    public Canvas StartCanvas, LevelCanvas, QuitCanvas, LoadingCanvas,
        TruckCanvas;
    private static int SoundOnOff;

    public AudioSource button;
    public GameObject soundon;
    public GameObject soundoff;
    private static int winning;
    public GameObject SettingPanel;
    /// <summary>
    /// Counts quits within this process; OnApplicationQuit raises it before reporting, so the first
    /// quit reports 1.
    /// </summary>
    public static int counter_ana;
    private void Start()
    {
        if (AudioListener.volume != 1)
        {
            AudioListener.volume = 1;
        }

        SoundOnOff = 0;
        // Writes the stored value back to itself; when the key is missing GetInt yields 0, so this
        // creates it as 0, meaning sound on.
        PlayerPrefs.SetInt("SoundOnOff", PlayerPrefs.GetInt("SoundOnOff"));
        // Icon state follows the saved preference: 0 shows the sound-on object and 1 the sound-off
        // object; any other value leaves both as set in the scene.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
        }

        #region level number code

        // The flag is cleared right after use, so only the next menu load after it is set opens
        // straight on level select.
        if (PauseSetting.levelbool)
        {
            LevelCanvas.enabled = true;
            PauseSetting.levelbool = false;
        }
        else
        {
            LoadingCanvas.enabled = false;
            StartCanvas.enabled = true;
            LevelCanvas.enabled = false;
            QuitCanvas.enabled = false;
            Levels.Instance.lockfun();
        }
        #endregion
    }
    void Update()
    {
    }
    #region playscreen code
    /// <summary>
    /// The quit prompt's click plays whatever the sound preference is, unlike the handlers below
    /// that check it first.
    /// </summary>
    public void quite()
    {
        button.Play();
        LoadingCanvas.enabled = false;
        StartCanvas.enabled = false;
        LevelCanvas.enabled = false;
        QuitCanvas.enabled = true;
    }
    void func1()
    {
        if (PlayerPrefs.GetInt("winning") == 0)
        {
            LoadingCanvas.enabled = false;
            StartCanvas.enabled = true;
        }

        if (PlayerPrefs.GetInt("winning") == 1)
        {
            LoadingCanvas.enabled = false;
        }
    }
    public void YesBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        Application.Quit();

    }
    public void NoBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        QuitCanvas.enabled = false;
        StartCanvas.enabled = true;
    }
    #endregion

    #region start screen
    public void play()
    {
        button.Play();
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        StartCanvas.enabled = false;
    }

    public void TruckbackBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        StartCanvas.enabled = true;
    }

    #region level select screen

    public void levelbackBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        LevelCanvas.enabled = false;
    }

    #endregion
    #endregion

    #region setting Screen
    public void Rate()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
    }

    public void MoreGames()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
    }

    public void privacy()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
    }

    public void seting()
    {
        SettingPanel.SetActive(true);
        button.Play();
    }
    public void setingback()
    {
        SettingPanel.SetActive(false);
        button.Play();
    }
    /// <summary>
    /// Flips the preference: from 0 it hides the on icon, mutes the listener and saves 1 plus a
    /// float of 0 under "volume112"; from 1 it does the reverse and saves 0 and 1.
    /// </summary>
    public void soud()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
            PlayerPrefs.SetFloat("volume112", 0);
            AudioListener.volume = 0;
            PlayerPrefs.SetInt("SoundOnOff", 1);
        }
        else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            button.Play();
            soundon.SetActive(true);
            soundoff.SetActive(false);

            PlayerPrefs.SetFloat("volume112", 1);
            AudioListener.volume = 1;
            PlayerPrefs.SetInt("SoundOnOff", 0);
        }
    }
    private void palyername()
    {
        SettingPanel.SetActive(true);
        button.Play();
    }
    #endregion

    #region Analytics code
    /// <summary>
    /// Sends a level-quit event named from the story and its level, then always a played-time
    /// event. Example: story 2 with LevelNumber1 of 5 sends "Quit_Level_Story1_5" carrying the
    /// counter; stories other than 2 and 3 send only the played-time event.
    /// </summary>
    void QuitAnalytics(int counter)
    {
        if (PlayerPrefs.GetInt("story") == 3)
        {
            string quitEvent = "Quit_Level_Story2_" + PlayerPrefs.GetInt("LevelNumber2");

            Dictionary<string, object> quitData = new Dictionary<string, object>();

            quitData.Add("Quit ", counter);

            Analytics.CustomEvent(quitEvent, quitData);
        }

        if (PlayerPrefs.GetInt("story") == 2)
        {
            string quitEvent = "Quit_Level_Story1_" + PlayerPrefs.GetInt("LevelNumber1");

            Dictionary<string, object> quitData = new Dictionary<string, object>();

            quitData.Add("Quit ", counter);

            Analytics.CustomEvent(quitEvent, quitData);
        }



        // The value sent is the running total from "user_time", which OnApplicationQuit updates
        // before calling here.
        string playedTimeEvent = "User_Played_Time";

        Dictionary<string, object> playedTimeData = new Dictionary<string, object>();

        playedTimeData.Add("User_Played_Time_ ", PlayerPrefs.GetFloat("user_time"));

        Analytics.CustomEvent(playedTimeEvent, playedTimeData);
        Debug.Log("quiteeeeeeeeeee");
    }
    private void OnApplicationQuit()
    {
        counter_ana++;
        // Time.time is seconds since startup: 120 stored plus 30 this run saves 150, and the
        // report below carries that total.
        PlayerPrefs.SetFloat("user_time", (PlayerPrefs.GetFloat("user_time") + Time.time));
        QuitAnalytics(counter_ana);
        Debug.Log("  ending time   " + PlayerPrefs.GetFloat("user_time"));
    }
    #endregion
}
