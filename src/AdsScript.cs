/*
 * Resets the time scale, sets the adsunlock preference to 0 so AdmobSplash becomes false, and
 * after two seconds loads scene 1 through AdmobInter; the ad-network methods only test that
 * preference.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class AdsScript : MonoBehaviour
{
    public static bool AdmobSplash;


    void Start()
    {
        // Invoke runs on scaled time, so this keeps the two-second delay from stalling if time had
        // been paused.
        Time.timeScale = 1;
       // Invoked by name, so renaming AdmobInter silently stops the scene load.
       Invoke("AdmobInter",2f);
        PlayerPrefs.SetInt("adsunlock", 0);
        if (PlayerPrefs.GetInt("adsunlock") == 0)
        {
            AdmobSplash = false;
        }



    }
  
    void Update()
    {

    }
  

    public void AdmobInter()
    {

        SceneManager.LoadScene(1);
        
    }
    public void Unity()
    {
        if(PlayerPrefs.GetInt("adsunlock") == 0)
        {
        }
    }
    public void Heyzap()
    {
        if(PlayerPrefs.GetInt("adsunlock") == 0)
        {
        }
    }
    public void StartApp()
    {
        if(PlayerPrefs.GetInt("adsunlock") == 0)
        {
        }
    }
    public void Applovin()
    {
        if(PlayerPrefs.GetInt("adsunlock") == 0)
        {
        }
    }

}
