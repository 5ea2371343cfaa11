using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu's selection screen: the chosen story and tractor, and the seven coin labels.
/// </summary>
public class Bus_Selection : MonoBehaviour
{
    public static Bus_Selection bs;
    public Text[] ak;
    public Canvas storycanvas;
    public Canvas LevelCanvas;

    void Awake()
    {
        bs = this;
    }

    void Start()
    {
        scoreset();
    }

    /// <summary>
    /// Shows the saved score on every coin label.
    /// </summary>
    public void scoreset()
    {
        for (int i = 0; i < ak.Length; i++)
        {
            ak[i].text = PlayerPrefs.GetInt("score").ToString();
        }
    }

    public void story1()
    {
        story(1);
    }
    public void story2()
    {
        story(2);
    }
    public void story3()
    {
        story(3);
    }

    /// <summary>
    /// Opens the level screen with the story's unlocked levels.
    /// </summary>
    void story(int number)
    {
        PlayerPrefs.SetInt("story", number);
        LevelCanvas.enabled = true;
        Levels.Instance.lockfun();
        Levels.Instance.levelstart();
    }

    public void tractor0()
    {
        PlayerPrefs.SetInt("tractor", 0);
    }
    public void tractor1()
    {
        PlayerPrefs.SetInt("tractor", 1);
    }
    public void tractor2()
    {
        PlayerPrefs.SetInt("tractor", 2);
    }
}
