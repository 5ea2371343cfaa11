/*
 * Tracks how many weat-tagged objects are inside the trigger and wins when the last one leaves.
 * Start resets the static win flag and registers Instance.
 */
using UnityEngine;

public class wheatcutter : MonoBehaviour
{
    public static bool win;
    public static wheatcutter Instance;
    void Start()
    {

        win = false;
        Instance = this;
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "weat")
        {
            count++;

        }
     
       

    }
    void OnTriggerExit(Collider other)
    {

        if (other.gameObject.tag == "weat")
        {
            count--;
            win3();

        }

    }
    private void win3()
    {
        // Checked only on exit, so a trigger that nothing entered never wins.
        if (count == 0)
        {
            win = true;
            GamePoint.game.EndCanWin();
        }
    }





    // Update is called once per frame
    void Update()
    {
      

    }
    public int count;
}
