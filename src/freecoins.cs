/*
 * Plays a video through the SDK, passing Reward, which adds 2500 to the saved score and writes the
 * new total into seven Text entries.
 */
using UnityEngine;
using UnityEngine.UI;
using CytarenSdkAPI;
public class freecoins : MonoBehaviour
{

    public void ClickToWatch()
    {
        CytarenSdk.PlayVideo(Reward);
    }
    public void Reward()
    {

        PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + 2500);
        for (int i = 0; i < 7; i++)
        {

            Bus_Selection.bs.ak[i].text = PlayerPrefs.GetInt("score").ToString();
        }
    }
}
