/*
 * Counts objects tagged "weat" entering the trigger and declares a win when the count equals a
 * target set for the saved level number. Start clears the static win flag, and the win is reported
 * to the assigned GameController.
 */
using UnityEngine;









public class waterfall : MonoBehaviour
{
    public static bool win ;
    void Start()
    {
        win=false;
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag=="weat")
        {

            // Nothing decrements the count, so a re-entry counts again.
            count++;
            Debug.Log(count);

            win3();
        }
       
    }

    private void win3()
    {
        // Count rises by one per entry, so each equality matches once: level 6 wins on exactly
        // entry 240.
        if (PlayerPrefs.GetInt("LevelNumber") == 6 && count == 240)
        {
            win = true;
            GameController.EndCanWin();
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 7 && count == 310)
        {
            win = true;
            GameController.EndCanWin();
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 15 && count == 240)
        {
            win = true;
            GameController.EndCanWin();
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 16 && count == 310)
        {
            win = true;
            GameController.EndCanWin();
        }
    }
        
    


    public GamePoint GameController;
    
    // Update is called once per frame
    void Update()
    {
        
    }

    public int count ;
}
