/*
 * Runs a level-select screen for three story lines, keeping each story's chosen level, unlock
 * progress and attachment purchases in PlayerPrefs. Awake unlocks level buttons from the stored
 * progress for the active "story". A LevelN button handler records the chosen level, then calls
 * gam, which either opens the store with that level's attachment panel or schedules sceneload; it
 * then sends an analytics event. PurchaseAttachment spends "score" and stores the level number in
 * the story's attachment key, so the next gam call for that level goes straight to loading.
 * sceneload shows the loading canvas and loads the "test" scene two seconds later.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

/// <summary>
/// The story value picks the key set: story 1 uses "LevelNumber", "lockNumb", "atch2" and attach3;
/// story 2 uses "LevelNumber1", "lockNumb1", "atch1" and attachment1; story 3 uses "LevelNumber2",
/// "lockNumb2", "atch" and attachment. Keep these pairings when adding a level or a story.
/// </summary>
public class Levels : MonoBehaviour
{
    public Canvas loading;
    public Canvas store;
    public Canvas level;
    public GameObject[] btn;
    public GameObject[] btn1;
    /// <summary>
    /// Level-select buttons that levelstart and lockfun switch on and off for all three stories.
    /// Slot i is level i + 1.
    /// </summary>
    public GameObject[] btn2;
    public GameObject[] loc;
    public GameObject[] loc1;
    /// <summary>
    /// Lock overlays matched to btn2 by index. loc2 needs at least as many entries as btn2, because
    /// both are indexed by the same i.
    /// </summary>
    public GameObject[] loc2;
    public AudioSource button;
    /// <summary>
    /// Set in Awake and left pointing at the most recently woken instance.
    /// </summary>
    public static Levels Instance;
    /// <summary>
    /// Story 3 attachment panels, indexed by the level number itself rather than level - 1. Slot 0
    /// is never read by gam, and the highest gated level is 19, so the array needs at least 20
    /// entries.
    /// </summary>
    public GameObject[] attachment;
    /// <summary>
    /// Story 2 attachment panels, also indexed by the level number. The highest gated level is 13,
    /// so the array needs at least 14 entries.
    /// </summary>
    public GameObject[] attachment1;
    public GameObject[] attachment0;
    public Button currentButton;
    public Sprite newSprite;
    /// <summary>
    /// Static count of gam calls. It rises once per level-button press and keeps its value across
    /// scene loads for the whole run.
    /// </summary>
    public static int adsnumb;
    public GameObject playername;
    public Text player;
    public Canvas storcanvas;
    public GameObject[] attach1;
    public GameObject[] attach2;
    /// <summary>
    /// Story 1 attachment panels. Unlike the other two stories, these are indexed by level - 1, so
    /// gated level 10 reads slot 9.
    /// </summary>
    public GameObject[] attach3;
    /// <summary>
    /// Static one-shot flag that Start reads and then clears. When it is set, the next Levels
    /// instance to start opens the story canvas instead of the level canvas.
    /// </summary>
    public static bool last_level;
    /// <summary>
    /// Slot 0 is the panel shown when the score is too low for a purchase; storeback hides it.
    /// Update watches slot 1 and starts the scene load when it becomes active.
    /// </summary>
    public GameObject[] extra;
    /// <summary>
    /// Latch that lets Update call sceneload only once per instance. Without it, sceneload would
    /// run every frame while extra[1] stays active.
    /// </summary>
    public bool scenelod;

    /// <summary>
    /// Hides every entry in attach1 and attach2. attach3 is not touched here.
    /// </summary>
    public void attachmentsfalse()
    {
        for (int i = 0; i < attach1.Length; i++)
        {
            attach1[i].SetActive(false);
        }

        for (int i = 0; i < attach2.Length; i++)
        {
            attach2[i].SetActive(false);
        }
    }
    /// <summary>
    /// Makes every btn2 button non-interactable and shows its lock overlay. This is the reverse of
    /// the unlock loop in levelstart.
    /// </summary>
    public void lockfun()
    {
        for(int i=0;i<btn2.Length;i++)
        {
            btn2[i].GetComponent<Button>().interactable = false;
            loc2[i].SetActive(true);
        }

    }
    /// <summary>
    /// Start runs after every Awake in the scene, so the unlocks done in levelstart are already in
    /// place when the canvas swap below happens.
    /// </summary>
    void Start()
    {
        if (last_level)
        {
            Bus_Selection.bs.storycanvas.enabled = true;
            Bus_Selection.bs.LevelCanvas.enabled = false;
            // Clearing the flag here stops a later scene load from opening the story canvas again.
            last_level = false;
        }

        playerna();
    }
    /// <summary>
    /// Shows the player-name label only when the "GoldAmount" key exists, and fills it from that
    /// key read as a string.
    /// </summary>
    public void playerna()
    {
        if (PlayerPrefs.HasKey("GoldAmount"))
        {
            playername.SetActive(true);
            player.text = PlayerPrefs.GetString("GoldAmount");

        }
    }

    /// <summary>
    /// Instance is assigned before levelstart so that other scripts reading Levels.Instance during
    /// their own Start see this object with its buttons already unlocked.
    /// </summary>
    void Awake()
    {
        Instance = this;
        levelstart();

        // Missing keys default to 0 on read anyway. Writing them here means the keys exist in
        // storage from the first run, and gam's "atch < level" test then treats every gated level
        // as unpaid.
        if (!PlayerPrefs.HasKey("atch"))
        {
            PlayerPrefs.SetInt("atch", 0);

        }
        if (!PlayerPrefs.HasKey("atch1"))
        {
            PlayerPrefs.SetInt("atch1", 0);

        }
        if (!PlayerPrefs.HasKey("atch2"))
        {
            PlayerPrefs.SetInt("atch2", 0);

        }
    }
    /// <summary>
    /// Swaps currentButton's sprite once story 3 progress ("lockNumb2") reaches 2 or more.
    /// Otherwise the button keeps its current sprite.
    /// </summary>
    public void expectioncae()
    {
        if (PlayerPrefs.GetInt("lockNumb2") >= 2)
        {
            Debug.Log("llllllkkk");
            currentButton.image.sprite = newSprite;
        }

    }
    public void addfalse()
    {
    }
    /// <summary>
    /// For the active story, raises the stored unlock count to the last chosen level when it is
    /// behind, so the count only ever rises. It then enables buttons below that count. Only the
    /// branch that matches "story" runs; any other story value unlocks nothing.
    /// </summary>
    public void levelstart()
    {
        if (PlayerPrefs.GetInt("story") == 3)
        {
            // Missing keys read as 0, so on a fresh install both values are 0, nothing is written
            // and no button unlocks.
            if (PlayerPrefs.GetInt("lockNumb2") < PlayerPrefs.GetInt("LevelNumber2"))
            {
                PlayerPrefs.SetInt("lockNumb2", PlayerPrefs.GetInt("LevelNumber2"));
            }
            print("levelnumber2 " + PlayerPrefs.GetInt("LevelNumber2"));
            print("lock2 " + PlayerPrefs.GetInt("lockNumb2"));

            // The loop unlocks slots 0 to lock - 2. For example, with lockNumb2 = 4, slots 0, 1
            // and 2 (levels 1 to 3) are enabled. A lock value of 0 or 1 runs the loop zero times.
            // A lock value larger than btn2.Length + 1 runs past the end of the array.
            for (int i = 0; i < (PlayerPrefs.GetInt("lockNumb2") - 1); i++)
            {


                btn2[i].GetComponent<Button>().interactable = true;
                loc2[i].SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("story") == 2)
        {
            if (PlayerPrefs.GetInt("lockNumb1") < PlayerPrefs.GetInt("LevelNumber1"))
            {
                PlayerPrefs.SetInt("lockNumb1", PlayerPrefs.GetInt("LevelNumber1"));
            }
            print("levelnumber1............. " + PlayerPrefs.GetInt("LevelNumber1"));
            print("lock1................ " + PlayerPrefs.GetInt("lockNumb1"));

            // Story 2 unlocks the same btn2 and loc2 arrays as story 3, so the scene is expected
            // to hold one button row that is reused for whichever story is active.
            for (int i = 0; i < (PlayerPrefs.GetInt("lockNumb1") - 1); i++)
            {


                btn2[i].GetComponent<Button>().interactable = true;
                loc2[i].SetActive(false);
            }
        }
        if (PlayerPrefs.GetInt("story") == 1)
        {
            if (PlayerPrefs.GetInt("lockNumb") < PlayerPrefs.GetInt("LevelNumber"))
            {
                PlayerPrefs.SetInt("lockNumb", PlayerPrefs.GetInt("LevelNumber"));
            }
            print("levelnumber............. " + PlayerPrefs.GetInt("LevelNumber"));
            print("lock................ " + PlayerPrefs.GetInt("lockNumb"));

            // Story 1 follows the same rule with "lockNumb". For example, lockNumb = 1 leaves
            // every button as the scene set it up.
            for (int i = 0; i < (PlayerPrefs.GetInt("lockNumb") - 1); i++)
            {


                btn2[i].GetComponent<Button>().interactable = true;
                loc2[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Checks once per frame whether slot 1 of extra has come on. The first frame it is active, the
    /// loading sequence starts and the latch keeps it from starting again.
    /// </summary>
    void Update()
    {
        if (extra[1].activeInHierarchy && scenelod == false)
        {
            sceneload();
            scenelod = true;
        }
    }


    /// <summary>
    /// Button handler for level 1. Levels 1 to 22 all follow the same order: store the level for
    /// the current story, resume time, run gam, then log analytics. The store has to happen first
    /// because gam reads the level number back from PlayerPrefs.
    /// </summary>
    public void Level1()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 1);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 1);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }

        // Invoke runs on scaled time, so if timeScale were left at 0 from a pause, the delayed
        // sceneload scheduled in gam would never fire.
        Time.timeScale = 1;
        gam();
        // After gam has read the chosen level, Level1 to Level4 set the other two stories' level
        // keys to 1. This leaves the active story's value as it is. Level5 and later skip this
        // step.
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber"));
            PlayerPrefs.SetInt("LevelNumber1", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", PlayerPrefs.GetInt("LevelNumber1"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", PlayerPrefs.GetInt("LevelNumber2"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber1", 1);
        }
        // The number passed here is what gets stored in "LevelCompletCounter" and used in the
        // event name.
        OnCheck_LevelAnalytics(1);
    }
    public void Level2()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 2);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 2);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 2);
        }
        Time.timeScale = 1;
        gam();
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber"));
            PlayerPrefs.SetInt("LevelNumber1", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", PlayerPrefs.GetInt("LevelNumber1"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", PlayerPrefs.GetInt("LevelNumber2"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber1", 1);
        }
        OnCheck_LevelAnalytics(2);
    }
    public void Level3()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 3);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 3);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 3);
        }
        Time.timeScale = 1;
        gam();
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber"));
            PlayerPrefs.SetInt("LevelNumber1", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", PlayerPrefs.GetInt("LevelNumber1"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", PlayerPrefs.GetInt("LevelNumber2"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber1", 1);
        }
        OnCheck_LevelAnalytics(3);
    }
    public void Level4()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 4);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 4);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 4);
        }
        Time.timeScale = 1;
        gam();
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber"));
            PlayerPrefs.SetInt("LevelNumber1", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", PlayerPrefs.GetInt("LevelNumber1"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", PlayerPrefs.GetInt("LevelNumber2"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber1", 1);
        }
        OnCheck_LevelAnalytics(4);
    }
    /// <summary>
    /// From Level5 onward, the handlers do not write the other stories' level keys, so those keys
    /// keep whatever value they last had.
    /// </summary>
    public void Level5()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 5);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 5);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 5);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(5);
    }
    public void Level6()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 6);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 6);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 6);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(6);
    }
    public void Level7()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 7);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 7);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 7);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(7);
    }
    public void Level8()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 8);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 8);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 8);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(8);
    }
    public void Level9()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 9);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 9);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 9);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(9);
    }
    public void Level10()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 10);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 10);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 10);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(10);
    }
    public void Level11()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 11);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 11);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 11);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(11);
    }
    public void Level12()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 12);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 12);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 12);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(12);
    }
    public void Level13()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 13);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 13);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 13);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(13);
    }
    public void Level14()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 14);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 14);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 14);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(14);
    }
    public void Level15()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 15);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 15);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 15);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(15);
    }
    public void Level16()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 16);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 16);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 16);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(16);
    }
    public void Level17()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 17);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 17);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 17);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(17);
    }
    public void Level18()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 18);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 18);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 18);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(18);
    }
    public void Level19()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 19);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 19);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 19);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(19);
    }
    public void Level20()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 20);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 20);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 20);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(20);
    }
    public void Level21()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 21);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 21);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 21);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(21);
    }
    public void Level22()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 22);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 22);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 22);
        }
        Time.timeScale = 1;
        gam();
        OnCheck_LevelAnalytics(22);
    }
    public void mc()
    {

    }

    /// <summary>
    /// Closes the store canvas and shows the level canvas again. This reverses the swap gam makes
    /// when a level needs an attachment.
    /// </summary>
    public void levelback()
    {
        store.enabled = false;
        level.enabled = true;
    }
    public void paying()
    {
    }
    /// <summary>
    /// Buys the attachment for the active story's chosen level. If "score" covers the price, the
    /// price is subtracted, btnoffscmain.bk.pay is set to false and the level number is stored in
    /// the story's attachment key. Otherwise pay is set to true and the extra[0] panel is shown. A
    /// level with no price block below changes nothing.
    /// </summary>
    public void PurchaseAttachment()
    {
        print(PlayerPrefs.GetInt("atch"));
        Debug.Log("lock then lvl");
        print(PlayerPrefs.GetInt("LevelNumber2"));
        // The story blocks are separate if statements, but only "score" changes inside them.
        // "story" and the level number stay the same, so at most one price block runs per call.
        if (PlayerPrefs.GetInt("story") == 3)
        {

            // Story 3 prices are set per level. For example, at level 5 with a score of 6000, the
            // 5500 price is met, the score drops to 500 and "atch" becomes 5. With a score of
            // 5000, the score is left alone and the extra[0] panel appears instead.
            if (PlayerPrefs.GetInt("LevelNumber2") == 1)
            {
                if (PlayerPrefs.GetInt("score") >= 22000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 22000);
                    PlayerPrefs.SetInt("atch", 1);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }

            if (PlayerPrefs.GetInt("LevelNumber2") == 2)
            {
                if (PlayerPrefs.GetInt("score") >= 1780)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 1780);
                    PlayerPrefs.SetInt("atch", 2);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }

            if (PlayerPrefs.GetInt("LevelNumber2") == 4)
            {
                if (PlayerPrefs.GetInt("score") >= 6530)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 6530);
                    PlayerPrefs.SetInt("atch", 4);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 5)
            {
                if (PlayerPrefs.GetInt("score") >= 5500)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 5500);
                    PlayerPrefs.SetInt("atch", 5);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 6)
            {
                if (PlayerPrefs.GetInt("score") >= 4700)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 4700);
                    PlayerPrefs.SetInt("atch", 6);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 8)
            {
                if (PlayerPrefs.GetInt("score") >= 4150)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 4150);
                    PlayerPrefs.SetInt("atch", 8);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 10)
            {
                if (PlayerPrefs.GetInt("score") >= 17500)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 17500);
                    PlayerPrefs.SetInt("atch", 10);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 12)
            {
                if (PlayerPrefs.GetInt("score") >= 9050)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 9050);
                    PlayerPrefs.SetInt("atch", 12);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 15)
            {
                if (PlayerPrefs.GetInt("score") >= 10000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 10000);
                    PlayerPrefs.SetInt("atch", 15);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 16)
            {
                if (PlayerPrefs.GetInt("score") >= 17500)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 17500);
                    PlayerPrefs.SetInt("atch", 16);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 18)
            {
                if (PlayerPrefs.GetInt("score") >= 7800)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 7800);
                    PlayerPrefs.SetInt("atch", 18);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 19)
            {
                if (PlayerPrefs.GetInt("score") >= 9800)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 9800);
                    // At level 19 this block stores 20 in "atch", one above the level number.
                    // Since gam compares "atch < level", the purchase still lets level 19 through.
                    PlayerPrefs.SetInt("atch", 20);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }


            }

        }
        // Story 2 prices write into "atch1". For example, at level 6 with a score of 6000, paying
        // 5120 leaves 880 and sets "atch1" to 6.
        if (PlayerPrefs.GetInt("story") == 2)
        {

            if (PlayerPrefs.GetInt("LevelNumber1") == 1)
            {
                if (PlayerPrefs.GetInt("score") >= 6500)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 6500);
                    PlayerPrefs.SetInt("atch1", 1);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }

            if (PlayerPrefs.GetInt("LevelNumber1") == 3)
            {
                if (PlayerPrefs.GetInt("score") >= 10000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 10000);
                    PlayerPrefs.SetInt("atch1", 3);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }

            if (PlayerPrefs.GetInt("LevelNumber1") == 4)
            {
                if (PlayerPrefs.GetInt("score") >= 3000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 3000);
                    PlayerPrefs.SetInt("atch1", 4);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 6)
            {
                if (PlayerPrefs.GetInt("score") >= 5120)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 5120);
                    PlayerPrefs.SetInt("atch1", 6);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 7)
            {
                if (PlayerPrefs.GetInt("score") >= 1120)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 1120);
                    PlayerPrefs.SetInt("atch1", 7);
                }
                else
                {
                    extra[0].SetActive(true);
                    btnoffscmain.bk.pay = true;
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 9)
            {
                if (PlayerPrefs.GetInt("score") >= 3500)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 3500);
                    PlayerPrefs.SetInt("atch1", 9);
                }
                else
                {
                    extra[0].SetActive(true);
                    btnoffscmain.bk.pay = true;
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 11)
            {
                if (PlayerPrefs.GetInt("score") >= 5000)
                {
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 5000);
                    PlayerPrefs.SetInt("atch1", 11);
                    btnoffscmain.bk.pay = false;
                }
                else
                {
                    extra[0].SetActive(true);
                    btnoffscmain.bk.pay = true;
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 12)
            {
                if (PlayerPrefs.GetInt("score") >= 4670)
                {
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 4670);
                    PlayerPrefs.SetInt("atch1", 12);
                    btnoffscmain.bk.pay = false;
                }
                else
                {
                    extra[0].SetActive(true);
                    btnoffscmain.bk.pay = true;
                }


            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 13)
            {
                if (PlayerPrefs.GetInt("score") >= 3800)
                {
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 3800);
                    PlayerPrefs.SetInt("atch1", 13);
                    btnoffscmain.bk.pay = false;
                }
                else
                {
                    extra[0].SetActive(true);
                    btnoffscmain.bk.pay = true;
                }


            }
        }
        // Story 1 prices write into "atch2", and only levels 1, 2, 5, 8 and 10 have a price. These
        // are the same levels gam gates for story 1.
        if (PlayerPrefs.GetInt("story") == 1)
        {
            if (PlayerPrefs.GetInt("LevelNumber") == 1)
            {
                if (PlayerPrefs.GetInt("score") >= 15000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 15000);
                    PlayerPrefs.SetInt("atch2", 1);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber") == 2)
            {
                if (PlayerPrefs.GetInt("score") >= 5000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 5000);
                    PlayerPrefs.SetInt("atch2", 2);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber") == 5)
            {
                if (PlayerPrefs.GetInt("score") >= 8000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 8000);
                    PlayerPrefs.SetInt("atch2", 5);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber") == 8)
            {
                if (PlayerPrefs.GetInt("score") >= 8000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 8000);
                    PlayerPrefs.SetInt("atch2", 8);
                }
                else
                {
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }

            }
            if (PlayerPrefs.GetInt("LevelNumber") == 10)
            {
                if (PlayerPrefs.GetInt("score") >= 10000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 10000);
                    PlayerPrefs.SetInt("atch2", 10);
                }
                else
                {
                    extra[0].SetActive(true);
                    btnoffscmain.bk.pay = true;
                }


            }
        }




    }
    /// <summary>
    /// Story 3 flat purchase for levels 1 and 2. It subtracts 3500 from "score" without comparing
    /// it to the balance first, and sets "atch11" or "atch22" to 1. No other story or level is
    /// handled here.
    /// </summary>
    public void PurchaseAttachmentFlat()
    {
        if (PlayerPrefs.GetInt("story") == 3)
        {

            if (PlayerPrefs.GetInt("LevelNumber2") == 1)
            {
                PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 3500);
                PlayerPrefs.SetInt("atch11", 1);
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 2)
            {
                PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 3500);
                PlayerPrefs.SetInt("atch22", 1);
            }
        }
    }
    /// <summary>
    /// Hides the panel that PurchaseAttachment shows when the score is too low.
    /// </summary>
    public void storeback()
    {
        extra[0].SetActive(false);
    }
    public void storepurchase()
    {
    }
    /// <summary>
    /// Shows the loading canvas and turns on its AsyncLoadScene component, then waits two seconds
    /// of scaled time before scecall switches scenes. gam calls this after a one-second Invoke, and
    /// Update calls it directly.
    /// </summary>
    public void sceneload()
    {
        loading.enabled = true;
        loading.GetComponent<AsyncLoadScene>().enabled = true;
        // The method name is passed as a string, so renaming scecall without updating this string
        // would stop the scene change without any compile error.
        Invoke("scecall", 2f);
    }

    /// <summary>
    /// Loads the scene named "test" by name with the synchronous LoadScene call. This unloads the
    /// current scene and destroys this object.
    /// </summary>
    void scecall()
    {

        SceneManager.LoadScene("test");
    }
    /// <summary>
    /// Decides whether the chosen level can start. For a gated level whose stored attachment value
    /// is below the level number, it shows that level's attachment panel and swaps the level canvas
    /// for the store canvas. For any other level, it schedules sceneload one second later.
    /// </summary>
    public void gam()
    {
        // adsnumb is counted before any branch, so it rises even when the store opens instead of a
        // load.
        adsnumb++;
        print(PlayerPrefs.GetInt("atch"));
        Debug.Log("lock then lvl");
        print(PlayerPrefs.GetInt("LevelNumber2"));

        if (PlayerPrefs.GetInt("story") == 3)
        {
            // These are the story 3 levels that require an attachment. Level 6 appears twice in
            // the test, which has no effect on the result.
            if (PlayerPrefs.GetInt("LevelNumber2") == 1 || PlayerPrefs.GetInt("LevelNumber2") == 2 || PlayerPrefs.GetInt("LevelNumber2") == 4 || PlayerPrefs.GetInt("LevelNumber2") == 5 || PlayerPrefs.GetInt("LevelNumber2") == 6 || PlayerPrefs.GetInt("LevelNumber2") == 6 || PlayerPrefs.GetInt("LevelNumber2") == 8 || PlayerPrefs.GetInt("LevelNumber2") == 10 || PlayerPrefs.GetInt("LevelNumber2") == 12 || PlayerPrefs.GetInt("LevelNumber2") == 15 || PlayerPrefs.GetInt("LevelNumber2") == 16 || PlayerPrefs.GetInt("LevelNumber2") == 18 || PlayerPrefs.GetInt("LevelNumber2") == 19)
            {
                // Because the attachment key stores the highest level paid for, a purchase covers
                // every lower gated level too. For example, with "atch" at 10, levels 1 to 10 load
                // directly, while level 12 opens the store because 10 < 12.
                if (PlayerPrefs.GetInt("atch") < PlayerPrefs.GetInt("LevelNumber2"))
                {
                    // The panel is picked by the raw level number, so level 19 reads
                    // attachment[19].
                    attachment[PlayerPrefs.GetInt("LevelNumber2")].SetActive(true);

                    store.enabled = true;
                    level.enabled = false;
                }
                else
                {
                    // Both this path and the ungated path below reach sceneload through the same
                    // one-second delay.
                    Invoke("sceneload", 1f);
                }
            }
            else
            {
                Invoke("sceneload", 1f);
            }
        }

        if (PlayerPrefs.GetInt("story") == 2)
        {
            // These are the story 2 levels that require an attachment. The duplicate check for
            // level 6 does not change which levels pass.
            if (PlayerPrefs.GetInt("LevelNumber1") == 1 || PlayerPrefs.GetInt("LevelNumber1") == 3 || PlayerPrefs.GetInt("LevelNumber1") == 4 || PlayerPrefs.GetInt("LevelNumber1") == 6 || PlayerPrefs.GetInt("LevelNumber1") == 6 || PlayerPrefs.GetInt("LevelNumber1") == 7 || PlayerPrefs.GetInt("LevelNumber1") == 9 || PlayerPrefs.GetInt("LevelNumber1") == 11 || PlayerPrefs.GetInt("LevelNumber1") == 12 || PlayerPrefs.GetInt("LevelNumber1") == 13)
            {
                if (PlayerPrefs.GetInt("atch1") < PlayerPrefs.GetInt("LevelNumber1"))
                {
                    // The panel is picked by the raw level number, so level 13 reads
                    // attachment1[13].
                    attachment1[PlayerPrefs.GetInt("LevelNumber1")].SetActive(true);

                    store.enabled = true;
                    level.enabled = false;
                }
                else
                {
                    Invoke("sceneload", 1f);
                }
            }
            else
            {
                Invoke("sceneload", 1f);
            }
        }
        if (PlayerPrefs.GetInt("story") == 1)
        {
            Debug.Log("++++++++++ story 1 +++++++");
            // These are the story 1 levels that require an attachment, checked against "atch2".
            if (PlayerPrefs.GetInt("LevelNumber") == 1 || PlayerPrefs.GetInt("LevelNumber") == 2 || PlayerPrefs.GetInt("LevelNumber") == 5 || PlayerPrefs.GetInt("LevelNumber") == 8 || PlayerPrefs.GetInt("LevelNumber") == 10)
            {
                Debug.Log("attach value of att2        " + PlayerPrefs.GetInt("atch2"));
                if (PlayerPrefs.GetInt("atch2") < PlayerPrefs.GetInt("LevelNumber"))
                {

                    // Story 1 shifts the index down by one. For example, level 5 with "atch2" at 2
                    // shows attach3[4] and opens the store.
                    attach3[PlayerPrefs.GetInt("LevelNumber") - 1].SetActive(true);


                    store.enabled = true;
                    level.enabled = false;
                    Debug.Log("++++++++++ story 1 inner +++++++");
                }
                else
                {
                    Invoke("sceneload", 1f);
                    Debug.Log("++++++++++ else condition +++++++");
                }
            }
            else
            {
                Invoke("sceneload", 1f);
            }
        }

    }

    /// <summary>
    /// Stores the level number in "LevelCompletCounter" and sends a Unity Analytics custom event
    /// for starting that level.
    /// </summary>
    public void OnCheck_LevelAnalytics(int i)
    {
        PlayerPrefs.SetInt("LevelCompletCounter", i);
        // The story is shifted down by one in the event name. For example, story 3 and level 7
        // give "Start_2_Level_7", and story 1 and level 1 give "Start_0_Level_1".
        string event_name = "Start_" + (PlayerPrefs.GetInt("story") - 1) + "_Level_" + i;
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        // The parameter key includes a trailing space ("Level "), so anything querying this
        // parameter must use the key exactly as written.
        parameters.Add("Level ", i);
        Analytics.CustomEvent(event_name, parameters);
    }
}
