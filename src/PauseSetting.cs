/*
 * Drives the pause, resume, restart, next-level, menu and quit-dialog buttons of a level scene.
 * Start applies the saved volume to the audio listener. Pause nearly freezes time, shows the pause
 * canvas and mutes audio, and Resume undoes those three steps. Each button that loads a scene
 * first sets the time scale back to 1, because that static value would otherwise carry the
 * near-freeze into the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CytarenSdkAPI;

public class PauseSetting : MonoBehaviour
{
    public Canvas RCCCanvas;
    public Canvas pauseCanvas;
    public Canvas QuitCanvas;
    public AudioSource button;
    /// <summary>
    /// Set true by NextButton right after the play screen load is requested.
    /// </summary>
    public static bool levelbool;
    public static bool AdmobSplash;
    public bool third;

    // Update is called once per frame
    void Update()
    {

    }

    void Start()
    {

        Debug.Log(PlayerPrefs.GetFloat("volume112"));

      
         
        // An unset saved volume is full volume; a saved 0 also pauses all audio below.
        AudioListener.volume = PlayerPrefs.GetFloat("volume112", 1);

        Debug.Log(PlayerPrefs.GetFloat("AudioListener.volume112"));


        if (PlayerPrefs.GetFloat("volume112", 1) == 0)
        {
            AudioListener.pause = true;
        }
        else
        {
            AudioListener.pause = false;
        }

        Debug.Log(PlayerPrefs.GetFloat("AudioListener.pause"));
    }

    public void pause()
    {
          CytarenSdk.Instance.ShowInterstitial();
          EndingScreen.en.imageFailed.SetActive(false);
          EndingScreen.en.imageComplete.SetActive(false);
          EndingScreen.en.loadImage.SetActive(true);

        button.Play();
        // At 0.000001, one real second moves scaled game time by one microsecond, so motion
        // effectively stops.
        Time.timeScale = 0.000001f;
        pauseCanvas.enabled = true;
        AudioListener.pause = true;
    }

    public void Restart()
    {
        button.Play();
        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void Restartwin()
    {
        Debug.Log("restart level win");
        // All three saved level counters drop by one before the same scene reloads; a missing key
        // reads as 0 and is stored as -1.
        PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") - 1);
        PlayerPrefs.SetInt("LevelNumber1", PlayerPrefs.GetInt("LevelNumber1") - 1);
        PlayerPrefs.SetInt("LevelNumber2", PlayerPrefs.GetInt("LevelNumber2") - 1);

        button.Play();
        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void Resume()
    {
        // The manage stick is turned back on only when third is set.
        if (third == true)
        {
            manage.Instance.stick.enabled = true;
        }

        button.Play();

        Time.timeScale = 1;
        AudioListener.pause = false;
        pauseCanvas.enabled = false;
    }

    public void NextButton()
    {
        button.Play();
        Time.timeScale = 1;

        // The loading object is shown and its AsyncLoadScene enabled before the play screen load
        // is requested.
        manage.Instance.loading.SetActive(true);
        manage.Instance.loading.GetComponent<AsyncLoadScene>().enabled = true;
        SceneManager.LoadScene("playscreen");
        levelbool = true;

        PlayerPrefs.SetInt("DestroyBackground",1);
        // Both GamePoint counters start again from zero.
        GamePoint.counter_ana=0;
        GamePoint.counter_win=0;
    }

    public void MainMenu()
    {
        Time.timeScale = 1;

        PlayerPrefs.SetInt("DestroyBackground",1);
        manage.Instance.loading.SetActive(true);
        manage.Instance.loading.GetComponent<AsyncLoadScene>().enabled = true;
        SceneManager.LoadScene("playscreen");
        manage.Instance.loading.SetActive(true);
    }

    public void YesBtn()
    {
        button.Play();
        Time.timeScale = 1;

        PlayerPrefs.SetInt("DestroyBackground",1);
        SceneManager.LoadScene("playscreen");
    }

    public void NoBtn()
    {
        button.Play();
        Time.timeScale = 1;
        // Time runs again, but audio stays paused and the pause canvas is left as it is.
        QuitCanvas.enabled = false;
    }
}
