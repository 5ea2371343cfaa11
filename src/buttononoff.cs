/*
 * Shows and hides level-specific on-screen buttons and a coffee-beans object as a collider tagged
 * "Player" enters or leaves this object's trigger. PlayerPrefs "story" picks a branch, and within
 * it "LevelNumber", "LevelNumber1" or "LevelNumber2" picks the level. Some cases also need
 * GamePoint.game.harvester1 to be true or manage.Instance.tractortrally to be active in the
 * hierarchy. The public btn flag records whether a button was last turned on, and the static
 * Instance exposes this component to other scripts.
 */
using UnityEngine;

public class buttononoff : MonoBehaviour
{
    public GameObject FirstButton;
    public GameObject SecondButton;
    public GameObject ThirdButton;
    public GameObject FourthButton;
    public GameObject FifthButton;
    public GameObject SixthButton;
    /// <summary>
    /// General button, used where a level has no numbered one; it is shown on every Player entry,
    /// whatever the story.
    /// </summary>
    public GameObject button;
    /// <summary>
    /// Most Player entries set this true; Player exits in story 1 levels 2, 3 and 11 set it false,
    /// and level 3 entry also sets it false even though it shows FirstButton.
    /// </summary>
    public bool btn;
    /// <summary>
    /// Assigned in Awake with no check for an existing value, so with several instances in a scene
    /// the last one to wake is the one kept.
    /// </summary>
    public static buttononoff Instance;
    /// <summary>
    /// Only toggled in story 1 level 7: shown on Player entry, hidden on Player exit.
    /// </summary>
    public GameObject coofebeans;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    private void Awake()
    {
        Instance = this;

    }

    /// <summary>
    /// Exits are handled only when "story" is 1, so in the other stories every button shown on
    /// entry stays visible after the player leaves.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {

        if (PlayerPrefs.GetInt("story") == 1)
        {

            if(PlayerPrefs.GetInt("LevelNumber")== 7)
            {

                if(other.gameObject.tag=="Player")
                {
                    coofebeans.SetActive(false);
                }
                
            }
            // In level 2 a Player exit hides FourthButton but not the general button shown on
            // entry, while any other collider leaving hides the general button.
            if (PlayerPrefs.GetInt("LevelNumber") == 2)
            {
               
                    if (other.gameObject.tag == "Player")
                    {
                        FourthButton.SetActive(false);
                        btn = false;
                    }
                    else
                    {
                        button.SetActive(false);
                    }
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 3)
            {

                if (other.gameObject.tag == "Player")
                {
                    FirstButton.SetActive(false);
                    btn = false;
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 11)
            {

                if (other.gameObject.tag == "Player")
                {
                    FirstButton.SetActive(false);
                    btn = false;
                }
            }
        }
        
    }
    private void OnTriggerEnter(Collider other)
    {
        
            // This runs before any story check, so even with no "story" key saved (GetInt returns
            // 0) a Player entry still shows the general button.
            if (other.gameObject.tag == "Player")
            {
                button.SetActive(true);
            }

        if (PlayerPrefs.GetInt("story") == 1)
        {
            if (PlayerPrefs.GetInt("LevelNumber") == 1)
            {
                
                if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                {
                    FourthButton.SetActive(true);
                    btn = true;
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber") == 7)
            {

                if (other.gameObject.tag == "Player")
                {
                    coofebeans.SetActive(true);
                }

            }
            // The >= 1 test applies to every story-1 level on top of the level-specific blocks;
            // with LevelNumber 4, harvester1 true and tractortrally active, both the general
            // button and SecondButton are shown.
            if (PlayerPrefs.GetInt("LevelNumber") >= 1)
            {
                
                if (other.gameObject.tag == "Player" && manage.Instance.tractortrally.activeInHierarchy)
                {
                    button.SetActive(true);
                    btn = true;
                }
                

            }
            if (PlayerPrefs.GetInt("LevelNumber") == 2)
            {
               
                    if (other.gameObject.tag == "Player")
                    {
                        FourthButton.SetActive(true);
                        btn = true;
                    }
               

            }
            // This if/else-if chain starts here, so level 7 passes the tests for 3 to 6 and
            // reaches the block that shows FourthButton, alongside the coffee beans shown earlier
            // for level 7.
            if (PlayerPrefs.GetInt("LevelNumber") == 3)
            {
               
                    if (other.gameObject.tag == "Player")
                    {
                        FirstButton.SetActive(true);
                        btn = false;
                    }
                
               
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 4)
            {
                
                    if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                    {
                        SecondButton.SetActive(true);
                        btn = true;
                    }
              

            }
            else if(PlayerPrefs.GetInt("LevelNumber") == 5)
            {
               
                    if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                    {
                        ThirdButton.SetActive(true);
                        btn = true;
                    }
               
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 6)
            {
                if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                {
                    FifthButton.SetActive(true);
                    btn = true;
                }

            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 7)
            {
                if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                {
                    FourthButton.SetActive(true);
                    btn = true;
                }

            }
        }
        // Story 2 reads its level from the separate "LevelNumber1" key.
        if (PlayerPrefs.GetInt("story") == 2)
        {
            if (PlayerPrefs.GetInt("LevelNumber1") == 1)
                {
                    if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                    {
                        FourthButton.SetActive(true);
                        btn = true;
                    }

                }
            if (PlayerPrefs.GetInt("LevelNumber1") == 2)
            {
                if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                {
                    ThirdButton.SetActive(true);
                    btn = true;
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 3)
            {
                if (other.gameObject.tag == "Player")
                {
                    ThirdButton.SetActive(true);
                    btn = true;
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 4)
            {
                if (other.gameObject.tag == "Player")
                {
                    FourthButton.SetActive(true);
                    btn = true;
                }

            }
            // Covers every story-2 level above 4 with the general button and no harvester check.
            if (PlayerPrefs.GetInt("LevelNumber1") > 4)
            {
     
                    if (other.gameObject.tag == "Player")
                    {
                        button.SetActive(true);
                    btn = true;
                }
                         
            }
           
        }

        // Story 3 reads "LevelNumber2"; levels 1, 2 and 6 always show the general button for the
        // Player.
        if (PlayerPrefs.GetInt("story") == 3)
        {
            if (PlayerPrefs.GetInt("LevelNumber2") == 1)
            {
                if (other.gameObject.tag == "Player")
                {
                    button.SetActive(true);
                    btn = true;
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 2)
            {
                if (other.gameObject.tag == "Player")
                {
                    button.SetActive(true);
                    btn = true;
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 6)
            {
                if (other.gameObject.tag == "Player")
                {
                    button.SetActive(true);
                    btn = true;
                }

            }
            // For any other story-3 level, such as 3, the button appears only through this
            // harvester1 check or the tractortrally check below; repeating SetActive(true) on an
            // already active object leaves it active.
            if (PlayerPrefs.GetInt("LevelNumber2") >= 1)
            {
                if (other.gameObject.tag == "Player" && GamePoint.game.harvester1)
                {
                    button.SetActive(true);
                    btn = true;
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") >= 1)
            {
                if (other.gameObject.tag == "Player" && manage.Instance.tractortrally.activeInHierarchy)
                {
                    button.SetActive(true);
                    btn = true;
                }
            }
        }



    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
