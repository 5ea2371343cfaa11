/*
 * A button press starts a two-second sequence: it saves score, disables the button, and lowers a
 * counter shown in Bus_Selection by 10 every 0.1 seconds. After two seconds, btn1 stops the
 * countdown, restores score from the saved copy, refreshes the scores and shows play.
 */
using UnityEngine;
using UnityEngine.UI;

public class btnoffscmain : MonoBehaviour {

    public GameObject btn;
    public GameObject coins;
    public GameObject other;
    public GameObject CoinBonus;
    public GameObject play;

    public int Points;
    public Button myButton;
    public static btnoffscmain Instance;
    public static btnoffscmain bk => Instance;

    public bool pay;
    // Use this for initialization
    void Start()
    {
        Instance = this;
    }
    void btn1()
    {
        btn.SetActive(false);
        if (PlayerPrefs.GetInt("LevelNumber2") == 1 || PlayerPrefs.GetInt("LevelNumber2")==2)
        {
            other.SetActive(true);
        }
        CancelInvoke("coiless");
        // Writes back the value saved on press, discarding score changes made during the two
        // seconds.
        PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score1"));
        Bus_Selection.bs.scoreset();
        play.SetActive(true);
    }
    public void coiless()
    {
        // Reads the shown text on each tick, so about twenty ticks take roughly 200 off before
        // btn1 cancels.
        Points = int.Parse(Bus_Selection.bs.ak[4].text);
        Points -= 10;
        Bus_Selection.bs.ak[4].text = Points.ToString();
    }
    public void DisableButtonAndStart()
    {
       
        if(pay == false)
        {
            myButton.interactable = false;
            Invoke("btn1", 2);
            PlayerPrefs.SetInt("score1", PlayerPrefs.GetInt("score"));
            InvokeRepeating("coiless", 0.1f, 0.1f);
        }
       
    }

    // Update is called once per frame
    void Update()
    {

    }
}
