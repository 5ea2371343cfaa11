/*
 * Counts racers that cross a trigger and acts on the last one to arrive. Update recounts the
 * active "Vehicle"-tagged objects every frame and adds one for the player. When the arrivals reach
 * that total, a last vehicle is hidden, while a last player gets the result panel and a delayed
 * scene change. The counter then restarts at zero.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class CheckKnock : MonoBehaviour
{
    public Text knock;
    private int arrivals;
    private int racerCount;
    private int winorretry;
    GameObject[] AICars;
    public GameObject WinorFail;
    public Sprite failed;
    public Text WFText;
    private void Start()
    {
        AICars = GameObject.FindGameObjectsWithTag("Vehicle");

    }
    private void Update()
    {
        AICars = GameObject.FindGameObjectsWithTag("Vehicle");
        // For example, three active vehicles give 4 racers. A vehicle hidden by the trigger is no
        // longer found, so the total drops on the next frame.
        racerCount = AICars.Length + 1;

    }

    private void func()
    {
        SceneManager.LoadScene("PlayScreen");
        PlayerPrefs.SetInt("winning", 1);

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Vehicle" || other.gameObject.tag == "Player")
        {
            arrivals++;

            if (arrivals == racerCount)
            {
                knock.text = arrivals + " One ";

                if (other.gameObject.tag == "Vehicle")
                {
                    other.gameObject.SetActive(false);

                }

                else if (other.gameObject.tag == "Player")
                {
                    WinorFail.SetActive(true);
                    WFText.text = PlayerPrefs.GetInt("PlayerPos") + "  Position";

                    // Invoke looks up func by its name, so renaming that method stops the scene
                    // change without any error.
                    Invoke("func", 3);

                }



                arrivals = 0;
            }
        }

    }
}
