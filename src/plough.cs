/*
 * Lifts this plough once it leaves a qualifying trigger. OnTriggerExit checks the saved story and
 * level numbers, the other collider's tag, and flags on GamePoint.game and count.countman, then
 * schedules up 0.2 seconds later. up re-enables the first child and sets a fixed local height. The
 * liftScheduled flag stops a second exit from scheduling another call.
 */
using UnityEngine;

public class plough : MonoBehaviour {
    /// <summary>
    /// Only ever set to true in this class, so each instance runs up at most once.
    /// </summary>
    private bool liftScheduled;
    public bool ploug123;
    /// <summary>
    /// Set in Start, so with several ploughs the last one started is the one exposed.
    /// </summary>
    public static plough Instance;
	// Use this for initialization
	void Start () {
        Instance = this;
        transform.GetChild(0).gameObject.SetActive(true);

    }

    void up()
    {
        transform.GetChild(0).gameObject.SetActive(true);
        // Height is 12.78 by default, raised to 12.84 when "LevelNumber" is 2 or "LevelNumber1" is
        // 3; only y changes.
        gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, 12.78f, gameObject.transform.localPosition.z);
        if(PlayerPrefs.GetInt("LevelNumber")==2)
        {
            gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, 12.84f, gameObject.transform.localPosition.z);
        }
        if (PlayerPrefs.GetInt("LevelNumber1") == 3)
        {
            gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, 12.84f, gameObject.transform.localPosition.z);
        }

    }

    void OnTriggerExit(Collider other)
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            // The tag compare is exact and case-sensitive, so "fire" here and "Fire" below are
            // different tags.
            if (other.gameObject.tag == "fire" && GamePoint.game.harvester1 && !liftScheduled)
            {
                liftScheduled = true;

                Invoke("up", 0.2f);
                Debug.Log("up");
            }

        }
        if (PlayerPrefs.GetInt("story") == 2)
        {

            if (PlayerPrefs.GetInt("LevelNumber1") == 4 || PlayerPrefs.GetInt("LevelNumber1") == 5)
            {
                if (other.gameObject.tag == "Fire")
                {
                    if (count.countman.plou)
                    {
                        if (!liftScheduled)
                        {
                            liftScheduled = true;
                          Invoke("up", 0.2f);
                        }
                    }
                    else if (ploug123)
                    {
                        if (!liftScheduled)
                        {
                            liftScheduled = true;
                          Invoke("up", 0.2f);
                        }
                    }
                }


            }

        }
        else 
        {
            // This branch is the else of the story-2 test, so story 1 and every other story value
            // reach these checks too.
            if (other.gameObject.tag == "Fire")
            {


                if (count.countman.plou)
                {
                    if (!liftScheduled)
                    {
                        liftScheduled = true;
                       Invoke("up", 0.2f);

                    }
                }
                else if (ploug123)
                {
                    if (!liftScheduled)
                    {
                        liftScheduled = true;
                       Invoke("up", 0.2f);
                    }
                }

            }

            if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
            {
                if (!liftScheduled)
                {
                    liftScheduled = true;

                   Invoke("up", 0.2f);
                }
            }
        }


        // Runs for every story: a Player exit with harvester1 set lifts the plough, but when
        // "LevelNumber1" is 2, count.countman.plou must also be true.
        if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
        {



            if (PlayerPrefs.GetInt("LevelNumber1") == 2)
            {
                if (count.countman.plou)
                {
                    if (!liftScheduled)
                    {
                        liftScheduled = true;
                       Invoke("up", 0.2f);
                    }

                }
            }
            else
            {
                if (!liftScheduled)
                {
                    liftScheduled = true;
                   Invoke("up", 0.2f);
                }
            }
        }



    }
	// Update is called once per frame
	void Update () {
	
	}
}
