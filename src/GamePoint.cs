/*
 * Runs one level's gameplay from the player's vehicle: a countdown clock, fail outcomes from
 * crashes, hold-still trigger zones that move objectives forward, and the win path that awards
 * score and saves the next level. The trigger zones share one hold timer. OnTriggerStay sets
 * TimBool while the car is slow inside a tagged zone, Update adds frame time to timeincr, and once
 * timeincr passes 4.5 seconds the zone's action runs; OnTriggerExit clears the flag, and Update
 * then zeroes timeincr and the slider. A win goes from EndCanWin (score and saved progression) by
 * Invoke to timslo and WinCan (results screen) or to lastLevel (scene load). A fail goes by Invoke
 * to EndCan. Story and level are read from the PlayerPrefs keys "story", "LevelNumber",
 * "LevelNumber1" and "LevelNumber2", and most UI is reached through manage.Instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

/// <summary>
/// Sits on the player's vehicle: OnTriggerStay reads RCC_CarControllerV3 from its own gameObject,
/// and the lvl9cube zone deactivates that same gameObject to hand control to tractortrally.
/// </summary>
public class GamePoint : MonoBehaviour
{

	public Canvas EndCanvas;
	public GameObject[] lvlcube;
	/// <summary>
	/// Renderer whose enabled state showGogo flips.
	/// </summary>
	Renderer rendering;
	public UnityEngine.UI.Text timing;
	/// <summary>
	/// Seconds left on the level clock. Start sets it to 480, reward12 refills it, and Update
	/// counts it down only after the instructions are dismissed.
	/// </summary>
	public float timer;
	/// <summary>
	/// Whole minutes and seconds taken from timer each frame for the clock text.
	/// </summary>
	int minutes;
	int seconds;
	/// <summary>
	/// Records whether showGogo last hid or showed the renderer, so successive calls alternate.
	/// </summary>
	bool rendererHidden;
	/// <summary>
	/// When set, Update adds frame time to timeincr on top of what TimBool adds. With both set,
	/// timeincr grows by 2 × deltaTime per frame.
	/// </summary>
	bool TimerBool;
	/// <summary>
	/// Seconds the car has stayed slow in the current hold zone. Zone actions fire once it exceeds
	/// 4.5.
	/// </summary>
	float timeincr;
	public GameObject imageFailed;
	public GameObject imageComplete;
	public GameObject badMoveTxt;
	/// <summary>
	/// Starts true only when PlayerPrefs "adsunlock" is 1; EndCan and WinCan leave it true either
	/// way.
	/// </summary>
	bool Ads;
	public GameObject trally;
	public GameObject harvestor;
	public GameObject part1;
	public GameObject part2;
	public GameObject part3;
	public GameObject part4;
	public GameObject part5;
	public GameObject part6;
	public GameObject part11;
	public GameObject part22;
	public GameObject part33;
	public GameObject part44;
	public GameObject part55;
	public GameObject part66;

	public GameObject attchbtn;
	public GameObject harverteron;
	public GameObject harvesteroff;
	public GameObject animals;
	public GameObject animals2;
	public GameObject animals1;
	public GameObject animals12;
	public GameObject animals3;
	public GameObject animals33;
	public GameObject lvl5cam;
	public GameObject lvl14cam;
	public GameObject lvl20cam;
	public GameObject lvl8;
	public GameObject lvl8stack;
	public GameObject lvl8cam;
	public GameObject lvl17cam;
	public GameObject lvl10;
	public GameObject lvlbags;
	public GameObject lvl10cubes;
	public GameObject lvl19cubes;
	public GameObject lvl19;
	public GameObject tractortrally;
	public GameObject rcccam3;
	public GameObject rccanvas;
	public GameObject secondhalf;
	public GameObject rcccam1;
	public GameObject lvl19pile;
	/// <summary>
	/// Static handle to the latest instance, assigned in Awake so other scripts can reach it
	/// without a reference.
	/// </summary>
	public static GamePoint game;
	public Slider mainSlider;
	/// <summary>
	/// Hold flag. While it is true, Update accumulates timeincr and shows parkingloading; while it
	/// is false, Update zeroes both timeincr and mainSlider every frame.
	/// </summary>
	public bool TimBool;
	public GameObject parkingloading;
	/// <summary>
	/// Once true, the hold zones that check it skip their actions. EndBox, animaldrop, stackdrop,
	/// bag1out, endcube, animal1 and animaldrop22 set it; cutter and cutter1 set it back to false.
	/// </summary>
	public bool win;
	public Canvas rcccan;

	/// <summary>
	/// Set by hartub12 or dungup; the "on" trigger enables harverteron only after this is true.
	/// </summary>
	public bool harvester1;
	/// <summary>
	/// Latch so the timeout fail in Update runs once. reward12 clears it to arm the timeout again.
	/// </summary>
	bool failing;
	/// <summary>
	/// Set by EndCanWin. EndCan checks it, so a fail arriving after a win has started does not show
	/// the fail screen.
	/// </summary>
	bool winning;
	/// <summary>
	/// Static counts of fails and wins. Being static, they keep their values across scene loads in
	/// the same run.
	/// </summary>
	public static int counter_ana;
	public static int counter_win;
	/// <summary>
	/// Last man, car or animal the vehicle hit. reward deactivates this object when play resumes.
	/// </summary>
	public Transform trafic;
	/// <summary>
	/// Set only on the final story-2 win; WinCan uses it to choose the bonus figures.
	/// </summary>
	public bool lastlevel1;
	/// <summary>
	/// Chosen in Start; the rain checks act only when it is above 2.
	/// </summary>
	public int rand;

	void Awake()
	{
		// A later instance's Awake overwrites this, so game points at the most recently woken one.
		game = this;
	}

	public void add()
	{

	}

	// Use this for initialization
	void Start()
	{
		// Integer Random.Range excludes the upper bound, so rand is 1, 2, 3 or 4. The test below
		// passes for 3 or 4, two of the four values.
		rand = UnityEngine.Random.Range(1, 5);
		if (rand > 2)
		{
			// The story-2 check here uses LevelNumber1 > 1, while the trigger handlers use > 2. So
			// on story 2 level 2, only this Start check can enable extra[119].
			if (PlayerPrefs.GetInt("story") == 3 && PlayerPrefs.GetInt("LevelNumber2") > 2 && manage.Instance.tractortrally.activeInHierarchy)
			{
				manage.Instance.extra[119].SetActive(true);

			}
			if (PlayerPrefs.GetInt("story") == 2 && PlayerPrefs.GetInt("LevelNumber1") > 1 && manage.Instance.tractortrally.activeInHierarchy)
			{
				manage.Instance.extra[119].SetActive(true);
			}
		}
		// On story 2 level 11, the level starts in the state the injection hold zone produces:
		// prado3 at a fixed pose, the arrow switched from child 0 to child 1, and the hold state
		// cleared.
		if (PlayerPrefs.GetInt("story") == 2 && PlayerPrefs.GetInt("LevelNumber1") == 11)
		{
			manage.Instance.RccTouchCanvas.enabled = false;
			manage.Instance.extra[15].SetActive(false);

			manage.Instance.prado3.SetActive(true);
			manage.Instance.prado3.transform.position = new Vector3(183.36f, -295.77f, 183.1f);
			manage.Instance.prado3.transform.eulerAngles = new Vector3(0, 221, 0);
			manage.Instance.RccTouchCanvas.enabled = false;
			manage.Instance.thidpecam.SetActive(true);
			manage.Instance.stick.enabled = true;
			manage.Instance.extra[91].SetActive(false);

			manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
			manage.Instance.Arro.GetChild(1).transform.gameObject.SetActive(true);

			TimBool = false;
			TimerBool = false;
			timeincr = 0;
			mainSlider.value = 0;
			parkingloading.SetActive(false);
			manage.Instance.extra[55].SetActive(true);
			manage.Instance.blackfun();
		}
		// On story 2 level 13, the level starts in the state the milkpick hold zone produces,
		// except that no zone object is deactivated.
		if (PlayerPrefs.GetInt("story") == 2 && PlayerPrefs.GetInt("LevelNumber1") == 13)
		{
			manage.Instance.blackfun();
			manage.Instance.extra[81].SetActive(true);
			manage.Instance.extra[80].SetActive(false);
			manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
			manage.Instance.Arro.GetChild(1).transform.gameObject.SetActive(true);
			TimBool = false;
			TimerBool = false;
			timeincr = 0;
			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		// The attach button stays hidden until the car enters a "hartub" trigger.
		attchbtn.SetActive(false);
		Invoke("canvason", 2f);
		print("leeeeeeee" + PlayerPrefs.GetInt("LevelNumber"));
		// 480 seconds shows as 08:00 on the clock: 480 / 60 = 8 and 480 % 60 = 0.
		timer = 480;
		badMoveTxt.SetActive(false);
		Ads = false;
		if (PlayerPrefs.GetInt("adsunlock") == 1)
		{
			Ads = true;
		}
	}

	void canvason()
	{

	}
	void Update()
	{
		// Update still refreshes the clock text before the instructions are dismissed; it only
		// stops decrementing timer.
		if (manage.Instance.InstructionsDismissed)
		{
			timer -= Time.deltaTime;
		}
		// Example: timer 125.7 gives minutes (int)2.095 = 2 and seconds (int)(125.7 % 60 = 5.7) =
		// 5, shown as "02:05".
		minutes = (int)(timer / 60f);
		seconds = (int)(timer % 60f);
		timing.text = minutes.ToString("00") + ":" + seconds.ToString("00");
		// This reset runs whenever TimBool is false, so time added through TimerBool only lasts
		// while TimBool is also set.
		if (TimerBool)
		{
			timeincr += Time.deltaTime;
		}

		// Physics trigger callbacks run before Update in a frame. TimBool set by OnTriggerStay is
		// therefore seen in the same frame. Raising speed inside a zone does not clear it; only
		// OnTriggerExit or a zone's action does.
		if (TimBool)
		{
			timeincr += Time.deltaTime;
			parkingloading.SetActive(true);

		}
		if (!TimBool)
		{
			timeincr = 0;
			mainSlider.value = 0;
		}

		// Timeout fail. failing stops this from repeating every frame. Invoke delays use scaled
		// time, so at timeScale 0.25 the 1-second delay before EndCan takes about 4 real seconds.
		if (timer <= 0 && !failing)
		{
			failing = true;
			manage.Instance.failtxt1.SetActive(true);
			manage.Instance.failtxt.text = "You ran out of time.Next time you have to try more harder.";
			Time.timeScale = 0.25f;
			manage.Instance.RccTouchCanvas.enabled = false;
			Invoke("EndCan", 1f);
		}

	}

	/// <summary>
	/// Physical crashes end the level. Hitting a man, car or animal also records it in trafic and
	/// re-tags it ".", so later contacts with that object match no branch. The water branch neither
	/// re-tags nor sets trafic, and no latch stops each hit from scheduling its own EndCan.
	/// </summary>
	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "gameend")
		{
			manage.Instance.failtxt1.SetActive(true);
			manage.Instance.failtxt.text = "Your vehicle fall in water.Next time you have to drive safe to complete the this level.";
			Time.timeScale = 0.25f;
			manage.Instance.RccTouchCanvas.enabled = false;
			Invoke("EndCan", 1f);

		}
		else if (other.gameObject.tag == "trafficeman")
		{
			trafic = other.gameObject.transform;
			manage.Instance.failtxt1.SetActive(true);
			manage.Instance.failtxt.text = "Your vehicle ran into man.Next time you have to drive safe to complete the this level.";
			Time.timeScale = 0.25f;
			manage.Instance.RccTouchCanvas.enabled = false;
			// Called only for man and animal hits, not for car hits.
			UnityAdsRewardedButton.ur.checkcall();
			other.gameObject.transform.tag = ".";
			Invoke("EndCan", 1f);

		}
		else if (other.gameObject.tag == "TrafficCar")
		{
			trafic = other.gameObject.transform;
			manage.Instance.failtxt1.SetActive(true);
			manage.Instance.failtxt.text = "Your vehicle ran into car.Next time you have to drive safe to complete the this level.";
			Time.timeScale = 0.25f;
			manage.Instance.RccTouchCanvas.enabled = false;
			other.gameObject.transform.tag = ".";
			Invoke("EndCan", 1f);

		}
		else if (other.gameObject.tag == "animal99")
		{
			trafic = other.gameObject.transform;
			manage.Instance.failtxt1.SetActive(true);
			manage.Instance.failtxt.text = "Your vehicle ran into animal.Next time you have to drive safe to complete the this level.";
			Time.timeScale = 0.25f;
			manage.Instance.RccTouchCanvas.enabled = false;
			UnityAdsRewardedButton.ur.checkcall();
			other.gameObject.transform.tag = ".";
			Invoke("EndCan", 1f);

		}

	}
	/// <summary>
	/// Hides the slow-down warning. OnTriggerStay schedules this 2 seconds after each warning, and
	/// it schedules again on every physics step while the car moves in a zone, so many calls can be
	/// queued.
	/// </summary>
	void badmov()
	{
		badMoveTxt.SetActive(false);
	}
	void loadfalse()
	{
		// Very small but above zero, so gameplay all but stops behind the end screen. EndCan
		// schedules this 0.75 s after it runs; at timeScale 0.25 that is about 3 real seconds.
		Time.timeScale = 0.000001f;
	}
	/// <summary>
	/// Fail screen. It runs only if EndCanWin has not set winning. It zeroes addscore, so both
	/// score labels show the saved score unchanged, then counts the fail, sends the fail analytics
	/// event, mutes and pauses audio, and shows EndCanvas with the completion image hidden.
	/// </summary>
	public void EndCan()
	{
		if (!winning)
		{
			Invoke("loadfalse", 0.75f);
			EndingScreen.en.loadImage.SetActive(false);
			if (!Ads)
			{
				Ads = true;
			}

			Debug.Log(manage.adsnumber1);

			manage.Instance.addscore = 0;
			manage.Instance.score.text = (PlayerPrefs.GetInt("score") - manage.Instance.addscore).ToString();
			manage.Instance.score1.text = manage.Instance.addscore.ToString();

			AudioListener.pause = true;
			counter_ana = counter_ana + 1;
			LevelfailedAnalytics(PlayerPrefs.GetInt("LevelCompletCounter"));
			EndCanvas.enabled = true;
			manage.Instance.extra[96].SetActive(true);
			imageComplete.SetActive(false);
			AudioListener.volume = 0f;
		}
	}
	/// <summary>
	/// Resumes after a crash fail: hides EndCanvas, restores timeScale and audio, gives touch
	/// control back, and removes the object that was hit. It needs trafic to hold that object; the
	/// water and timeout paths do not set it.
	/// </summary>
	public void reward()
	{
		EndCanvas.enabled = false;
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		AudioListener.pause = false;
		manage.Instance.failtxt1.SetActive(false);
		manage.Instance.RccTouchCanvas.enabled = true;
		trafic.gameObject.SetActive(false);
		manage.Instance.extra[104].SetActive(false);
	}

	/// <summary>
	/// Results screen after a win. EndCanWin has already added addscore to the saved score.
	/// Example: saved 10000 and addscore 3200 are saved as 13200, so earn[0] shows 10000, earn[1]
	/// 3200, earn[2] "0" and earn[3] 13200.
	/// </summary>
	public void WinCan()
	{
		EndingScreen.en.loadImage.SetActive(false);
		LevelwinAnalytics(PlayerPrefs.GetInt("LevelCompletCounter"));
		if (!Ads)
		{
			Ads = true;
		}
		Debug.Log(manage.adsnumber);

		manage.Instance.score.text = (PlayerPrefs.GetInt("score") - manage.Instance.addscore).ToString();
		manage.Instance.score1.text = manage.Instance.addscore.ToString();
		manage.Instance.earn[3].text = PlayerPrefs.GetInt("score").ToString();
		manage.Instance.earn[0].text = (PlayerPrefs.GetInt("score") - manage.Instance.addscore).ToString();
		manage.Instance.earn[1].text = manage.Instance.addscore.ToString();
		manage.Instance.earn[2].text = 0.ToString();

		// The level keys were already advanced by EndCanWin, so LevelNumber2 4 here means level 3
		// was just won, 10 means level 9, and 21 means level 20. These branches change only the
		// displayed earn[1] and earn[2] text, not the saved score.
		if (PlayerPrefs.GetInt("story") == 3)
		{
			if (PlayerPrefs.GetInt("LevelNumber2") == 4)
			{
				manage.Instance.earn[1].text = 200.ToString();
				manage.Instance.earn[2].text = 1000.ToString();
				Debug.Log("win lvlllll 3");
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 10)
			{
				manage.Instance.earn[1].text = 200.ToString();
				manage.Instance.earn[2].text = 5000.ToString();
				Debug.Log("win lvlllll 9");
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 21)
			{
				manage.Instance.earn[1].text = 200.ToString();
				manage.Instance.earn[2].text = 10000.ToString();
				Debug.Log("win lvlllll 9");
			}
		}
		// These two branches need lastlevel1, which in this class is set only by EndCanWin's final
		// story-2 branch.
		if (PlayerPrefs.GetInt("story") == 2 && PlayerPrefs.GetInt("LevelNumber1") == 13 && lastlevel1)
		{
			manage.Instance.earn[1].text = 3400.ToString();
			manage.Instance.earn[2].text = 10000.ToString();
			Debug.Log("win lvlllll 13");
		}
		if (PlayerPrefs.GetInt("story") == 1 && PlayerPrefs.GetInt("LevelNumber") == 10 && lastlevel1)
		{
			manage.Instance.earn[1].text = 4800.ToString();
			manage.Instance.earn[2].text = 15000.ToString();
			Debug.Log("win lvlllll 13");
		}

		AudioListener.pause = true;
		EndCanvas.enabled = true;
		imageFailed.SetActive(false);
		imageComplete.SetActive(true);
		AudioListener.volume = 0f;
		counter_win = counter_win + 1;
		// Undoes the 0.25 slow motion that timslo applied before this screen.
		Time.timeScale = 1f;
		TimerBool = false;

	}
	/// <summary>
	/// Slow motion before WinCan. EndCanWin schedules it 2 s before WinCan, which stretches the
	/// remaining delay by 4 times in real time.
	/// </summary>
	void timslo()
	{
		Time.timeScale = 0.25f;
	}

	/// <summary>
	/// Win path. It hides the hold bar and extra[108]–[115], sets winning to block EndCan, records
	/// the pre-win score in "score1", picks addscore from the story and level, saves it, advances
	/// the level key, and schedules the next screen. Each call adds the award and advances the
	/// level once more.
	/// </summary>
	public void EndCanWin()
	{
		manage.Instance.extra[108].SetActive(false);
		manage.Instance.extra[109].SetActive(false);
		manage.Instance.extra[110].SetActive(false);
		manage.Instance.extra[111].SetActive(false);
		manage.Instance.extra[112].SetActive(false);
		manage.Instance.extra[113].SetActive(false);
		manage.Instance.extra[114].SetActive(false);
		manage.Instance.extra[115].SetActive(false);
		parkingloading.SetActive(false);
		manage.Instance.extra[95].SetActive(true);
		winning = true;
		Debug.Log("winninggggggg");
		PlayerPrefs.SetInt("score1", PlayerPrefs.GetInt("score"));
		// Story 3 awards mostly rise by 200 per level from 3600, with exceptions at levels 3
		// (5000), 9 (10200), 19 (7800), 20 (8000) and 21 (18200). If no branch matches, addscore
		// keeps whatever value it already held.
		if (PlayerPrefs.GetInt("story") == 3)
		{
			if (PlayerPrefs.GetInt("LevelNumber2") == 1)
			{
				manage.Instance.addscore = 3600;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 2)
			{
				manage.Instance.addscore = 3800;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 3)
			{
				manage.Instance.addscore = 5000;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 4)
			{
				manage.Instance.addscore = 4200;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 5)
			{
				manage.Instance.addscore = 4400;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 6)
			{
				manage.Instance.addscore = 4600;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 7)
			{
				manage.Instance.addscore = 4800;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 8)
			{
				manage.Instance.addscore = 5000;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 9)
			{
				manage.Instance.addscore = 10200;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 10)
			{
				manage.Instance.addscore = 5400;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 11)
			{
				manage.Instance.addscore = 5600;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 12)
			{
				manage.Instance.addscore = 5800;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 13)
			{
				manage.Instance.addscore = 6000;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 14)
			{
				manage.Instance.addscore = 6200;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 15)
			{
				manage.Instance.addscore = 6400;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 16)
			{
				manage.Instance.addscore = 6600;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 17)
			{
				manage.Instance.addscore = 6800;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 18)
			{
				manage.Instance.addscore = 7000;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 19)
			{
				manage.Instance.addscore = 7800;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 20)
			{
				manage.Instance.addscore = 8000;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 21)
			{
				manage.Instance.addscore = 18200;
			}
			if (PlayerPrefs.GetInt("LevelNumber2") == 22)
			{
				// LevelNumber2 22 pays 18200 the first time and records this by setting "lastlvl2"
				// to 1; after that it pays 5000.
				if (PlayerPrefs.GetInt("lastlvl2") == 0)
				{
					manage.Instance.addscore = 18200;
					PlayerPrefs.SetInt("lastlvl2", 1);
				}
				else if (PlayerPrefs.GetInt("lastlvl2") == 1)
				{
					manage.Instance.addscore = 5000;
				}
			}
		}
		// Story 2 awards rise by 200 from 1000 at level 1 to 3200 at level 12; level 13 pays
		// 38400.
		if (PlayerPrefs.GetInt("story") == 2)
		{
			if (PlayerPrefs.GetInt("LevelNumber1") == 1)
			{
				manage.Instance.addscore = 1000;
			}

			if (PlayerPrefs.GetInt("LevelNumber1") == 2)
			{
				manage.Instance.addscore = 1200;
			}
			if (PlayerPrefs.GetInt("LevelNumber1") == 3)
			{
				manage.Instance.addscore = 1400;
			}
			if (PlayerPrefs.GetInt("LevelNumber1") == 4)
			{
				manage.Instance.addscore = 1600;
			}
			if (PlayerPrefs.GetInt("LevelNumber1") == 5)
			{
				manage.Instance.addscore = 1800;
			}
			if (PlayerPrefs.GetInt("LevelNumber1") == 6)
			{
				manage.Instance.addscore = 2000;
			}
			if (PlayerPrefs.GetInt("LevelNumber1") == 7)
			{
				manage.Instance.addscore = 2200;
			}
			if (PlayerPrefs.GetInt("LevelNumber1") == 8)
			{
				manage.Instance.addscore = 2400;
			}
			if (PlayerPrefs.GetInt("LevelNumber1") == 9)
			{
				manage.Instance.addscore = 2600;
			}
			if (PlayerPrefs.GetInt("LevelNumber1") == 10)
			{
				manage.Instance.addscore = 2800;
			}
			if (PlayerPrefs.GetInt("LevelNumber1") == 11)
			{
				manage.Instance.addscore = 3000;
			}
			if (PlayerPrefs.GetInt("LevelNumber1") == 12)
			{
				manage.Instance.addscore = 3200;
			}
			if (PlayerPrefs.GetInt("LevelNumber1") == 13)
			{
				manage.Instance.addscore = 38400;
			}
		}
		// Story 1 awards rise by 200 from 3000 at level 1 to 4600 at level 9; level 10 pays 48000.
		if (PlayerPrefs.GetInt("story") == 1)
		{
			if (PlayerPrefs.GetInt("LevelNumber") == 1)
			{
				manage.Instance.addscore = 3000;
			}
			if (PlayerPrefs.GetInt("LevelNumber") == 2)
			{
				manage.Instance.addscore = 3200;
			}
			if (PlayerPrefs.GetInt("LevelNumber") == 3)
			{
				manage.Instance.addscore = 3400;
			}
			if (PlayerPrefs.GetInt("LevelNumber") == 4)
			{
				manage.Instance.addscore = 3600;
			}
			if (PlayerPrefs.GetInt("LevelNumber") == 5)
			{
				manage.Instance.addscore = 3800;
			}
			if (PlayerPrefs.GetInt("LevelNumber") == 6)
			{
				manage.Instance.addscore = 4000;
			}
			if (PlayerPrefs.GetInt("LevelNumber") == 7)
			{
				manage.Instance.addscore = 4200;
			}
			if (PlayerPrefs.GetInt("LevelNumber") == 8)
			{
				manage.Instance.addscore = 4400;
			}
			if (PlayerPrefs.GetInt("LevelNumber") == 9)
			{
				manage.Instance.addscore = 4600;
			}
			if (PlayerPrefs.GetInt("LevelNumber") == 10)
			{
				manage.Instance.addscore = 48000;
			}
		}
		PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + manage.Instance.addscore);
		manage.Instance.RccTouchCanvas.enabled = false;
		manage.Instance.extra[2].SetActive(true);
		// Levels below the last advance and show WinCan; the last level of each story goes to
		// lastLevel instead. Example, starting at timeScale 1: timslo fires at 2 s, and the
		// remaining 1 s runs at 0.25, so WinCan appears about 6 real seconds later.
		if (PlayerPrefs.GetInt("story") == 1)
		{
			if (PlayerPrefs.GetInt("LevelNumber") < 10)
			{
				PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") + 1);
				Invoke("timslo", 2f);

				Invoke("WinCan", 3f);
			}
			else if (PlayerPrefs.GetInt("LevelNumber") == 10)
			{
				Invoke("lastLevel", 4f);
			}
		}
		if (PlayerPrefs.GetInt("story") == 2)
		{
			if (PlayerPrefs.GetInt("LevelNumber1") < 13)
			{
				PlayerPrefs.SetInt("LevelNumber1", PlayerPrefs.GetInt("LevelNumber1") + 1);
				// With a glow object present, WinCan waits 5 s: 2 s at normal speed, then 3 s at
				// 0.25 (12 real seconds), about 14 real seconds in all.
				if (manage.Instance.glow != null)
				{
					Debug.Log("glow");
					manage.Instance.RccTouchCanvas.enabled = false;
					manage.Instance.glow.transform.GetChild(0).gameObject.SetActive(true);
					manage.Instance.glow.transform.GetChild(1).gameObject.SetActive(true);
					manage.Instance.glow.transform.GetChild(4).gameObject.SetActive(true);
					manage.Instance.glow.transform.GetChild(3).gameObject.SetActive(false);
					manage.Instance.extra[15].SetActive(false);
					Invoke("timslo", 2f);

					Invoke("WinCan", 5f);
				}
				else
				{
					Invoke("timslo", 2f);

					Invoke("WinCan", 3f);
				}
			}
			else if (PlayerPrefs.GetInt("LevelNumber1") == 13)
			{
				// Final story-2 level. It sets lastlevel1 and loads the level-select scene 4 s
				// later rather than showing WinCan.
				Invoke("lastLevel", 4f);
				manage.Instance.extra[106].SetActive(true);
				lastlevel1 = true;
			}
		}
		if (PlayerPrefs.GetInt("story") == 3)
		{
			if (PlayerPrefs.GetInt("LevelNumber2") < 21)
			{
				PlayerPrefs.SetInt("LevelNumber2", PlayerPrefs.GetInt("LevelNumber2") + 1);
				Invoke("timslo", 2f);

				Invoke("WinCan", 3f);
			}
			else if (PlayerPrefs.GetInt("LevelNumber2") == 21)
			{
				Invoke("lastLevel", 4f);
				manage.Instance.extra[106].SetActive(true);
			}
		}
	}
	void trashclear()
	{


	}
	/// <summary>
	/// Each call flips the cached renderer: the first call hides it, the next shows it, and so on.
	/// </summary>
	void showGogo()
	{
		if (!rendererHidden)
		{
			rendering.enabled = false;
			rendererHidden = true;
		}
		else
		{
			rendering.enabled = true;
			rendererHidden = false;
		}
	}

	/// <summary>
	/// Leaving a zone cancels its hold. With TimBool false, Update zeroes timeincr and the slider
	/// on the next frame, so re-entering starts a fresh 4.5-second hold. lvl9cube, endcube and
	/// cowdrop have no branch here, so leaving them mid-hold leaves TimBool set.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		// On leaving the rain volume extra[119] is switched on; OnTriggerStay switches it off
		// while the car is inside.
		if (other.gameObject.tag == "rain" && rand > 2)
		{
			if (PlayerPrefs.GetInt("story") == 3 && PlayerPrefs.GetInt("LevelNumber2") > 2 && manage.Instance.tractortrally.activeInHierarchy)
			{
				manage.Instance.extra[119].SetActive(true);

			}
			if (PlayerPrefs.GetInt("story") == 2 && PlayerPrefs.GetInt("LevelNumber1") > 2 && manage.Instance.tractortrally.activeInHierarchy)
			{
				manage.Instance.extra[119].SetActive(true);
			}
		}
		// Besides cancelling the hold, leaving a cutter zone hides extra[124], which the cutter
		// actions show.
		if (other.gameObject.tag == "cutter")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
			manage.Instance.extra[124].SetActive(false);
		}
		if (other.gameObject.tag == "cutter1")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
			manage.Instance.extra[124].SetActive(false);
		}
		if (other.gameObject.tag == "hartub")
		{
			attchbtn.SetActive(false);
		}
		if (other.gameObject.tag == "injection")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);

		}
		if (other.gameObject.tag == "disel")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);

		}
		if (other.gameObject.tag == "milkpick")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		if (other.gameObject.tag == "milkdrop")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		if (other.gameObject.tag == "bath")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		if (other.gameObject.tag == "dungpick")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		if (other.gameObject.tag == "milkcow")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		if (other.gameObject.tag == "dungdrop")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		if (other.gameObject.tag == "dungup")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		if (other.gameObject.tag == "EndBox")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);

		}
		if (other.gameObject.tag == "animal")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		if (other.gameObject.tag == "animaldrop")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);

		}
		if (other.gameObject.tag == "stack")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);

		}
		if (other.gameObject.tag == "stackdrop")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);

		}
		if (other.gameObject.tag == "bag1")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		if (other.gameObject.tag == "bag1out")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		if (other.gameObject.tag == "animal1")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		if (other.gameObject.tag == "animaldrop1")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		if (other.gameObject.tag == "animal22")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		if (other.gameObject.tag == "animaldrop22")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		if (other.gameObject.tag == "pickcow")
		{
			TimBool = false;

			mainSlider.value = 0;
			parkingloading.SetActive(false);
		}
		if (other.gameObject.tag == "manpick")
		{
			TimBool = false;

			mainSlider.value = 0;
			// This else is chained only to the manpick test, and one tag cannot match both, so the
			// cam exit runs on its own. It reverses the cam enter: extra[40] off, extra[15] on,
			// and MainAnimator's Animator disabled.
			parkingloading.SetActive(false);
		}
		else if (other.gameObject.tag == "cam")
		{
			manage.Instance.extra[40].SetActive(false);
			manage.Instance.extra[15].SetActive(true);
			manage.Instance.MainAnimator.GetComponent<Animator>().enabled = false;
		}
	}
	/// <summary>
	/// Attaches the implement: deactivates the active object tagged "hartub", shows part1 and
	/// harvesteroff, hides the button, and sets harvester1 so the "on" trigger can later enable
	/// harverteron.
	/// </summary>
	public void hartub12()
	{
		GameObject.FindGameObjectWithTag("hartub").SetActive(false);
		part1.SetActive(true);
		harvesteroff.SetActive(true);
		attchbtn.SetActive(false);
		harvester1 = true;
	}

	/// <summary>
	/// Runs 3 s after the bag1 action; it hides extra[44] and gives touch control back.
	/// </summary>
	void lvl4()
	{


		manage.Instance.extra[44].SetActive(false);
		manage.Instance.RccTouchCanvas.enabled = true;
	}
	/// <summary>
	/// Swaps part22 for part2.
	/// </summary>
	public void trally12()
	{
		part22.gameObject.SetActive(false);
		part2.SetActive(true);
	}

	/// <summary>
	/// Enter events need no speed check. They cover rain, the water fail (the same as the crash
	/// version), one-shot aim markers that vanish on contact, the harvester switch, the
	/// attach-button zone, and the camera zone.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "rain" && rand > 2)
		{
			if (PlayerPrefs.GetInt("story") == 3 && PlayerPrefs.GetInt("LevelNumber2") > 2 && manage.Instance.tractortrally.activeInHierarchy)
			{
				manage.Instance.extra[119].SetActive(true);

			}
			if (PlayerPrefs.GetInt("story") == 2 && PlayerPrefs.GetInt("LevelNumber1") > 2 && manage.Instance.tractortrally.activeInHierarchy)
			{
				manage.Instance.extra[119].SetActive(true);
			}
		}
		if (other.gameObject.tag == "gameend")
		{
			manage.Instance.failtxt1.SetActive(true);
			manage.Instance.failtxt.text = "Your vehicle fall in water.Next time you have to drive safe to complete the this level.";
			Time.timeScale = 0.25f;
			manage.Instance.RccTouchCanvas.enabled = false;
			Invoke("EndCan", 1f);
		}
		else if (other.gameObject.tag == "aim")
		{
			other.gameObject.SetActive(false);
		}
		else if (other.gameObject.tag == "aim1")
		{
			other.gameObject.SetActive(false);
		}
		else if (other.gameObject.tag == "on")
		{
			// Does nothing until hartub12 or dungup has set harvester1.
			if (harvester1)
			{
				harverteron.SetActive(true);
			}

		}
		else if (other.gameObject.tag == "hartub")
		{
			attchbtn.SetActive(true);
		}
		else if (other.gameObject.tag == "cam")
		{
			manage.Instance.extra[40].SetActive(true);
			manage.Instance.extra[15].SetActive(false);
			manage.Instance.MainAnimator.GetComponent<Animator>().enabled = true;
		}

	}
	/// <summary>
	/// Hold zones are checked here on every physics step while the car is inside them.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		// Keeps extra[119] off while the car stays inside the rain volume; Enter and Exit switch
		// it on.
		if (other.gameObject.tag == "rain" && rand > 2)
		{
			if (PlayerPrefs.GetInt("story") == 3 && PlayerPrefs.GetInt("LevelNumber2") > 2 && manage.Instance.tractortrally.activeInHierarchy)
			{
				manage.Instance.extra[119].SetActive(false);

			}
			if (PlayerPrefs.GetInt("story") == 2 && PlayerPrefs.GetInt("LevelNumber1") > 2 && manage.Instance.tractortrally.activeInHierarchy)
			{
				manage.Instance.extra[119].SetActive(false);
			}
		}
		// Every hold zone has this shape. While speed is below 1, show the bar and set TimBool;
		// once timeincr exceeds 4.5, run the action. Example: at 60 fps with only TimBool adding
		// time, timeincr passes 4.5 on about the 271st frame. On story 1, only level 5 has a
		// cutter action; on other story-1 levels the hold completes, resets and starts again with
		// nothing happening.
		if (other.gameObject.tag == "cutter" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f)
			{
				if (!win)
				{
					if (PlayerPrefs.GetInt("story") == 1)
					{
						if (PlayerPrefs.GetInt("LevelNumber") == 5)
						{
							manage.Instance.extra[141].SetActive(true);
							other.gameObject.SetActive(false);
							manage.Instance.RccTouchCanvas.enabled = false;
							manage.Instance.prado2.transform.position = new Vector3(14.3f, 6.7f, 15.2f);
							manage.Instance.prado2.transform.eulerAngles = new Vector3(0, 0, 0);
							timeincr = 0;
							manage.Instance.extra[15].SetActive(false);
							manage.Instance.RccTouchCanvas.enabled = false;
							Invoke("EndCanWin", 5f);
						}
					}
					else
					{


						manage.Instance.extra[124].SetActive(true);
						other.gameObject.SetActive(false);
						manage.Instance.RccTouchCanvas.enabled = false;
						timeincr = 0;
					}
				}
				// Clears win after any cutter hold, so zones guarded by win act again.
				win = false;
				TimBool = false;
			}
		}
		if (other.gameObject.tag == "cutter1" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f)
			{
				if (!win)
				{

					manage.Instance.extra[124].SetActive(true);
					other.gameObject.SetActive(false);
					manage.Instance.RccTouchCanvas.enabled = false;
					timeincr = 0;
				}
				win = false;
				TimBool = false;
			}
		}
		// The hold completes the level: EndCanWin runs 0.2 s later, the zone is removed, and win
		// stops other zones from acting.
		if(other.gameObject.tag=="EndBox" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1) {
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f){
				if (!win) {
					Invoke("EndCanWin", 0.2f);
					other.gameObject.SetActive(false);
					Debug.Log("winnnnnn");
				}
				win=true;
				TimBool = false;
			}
		}

		// Picks up the animals by swapping animals2 for animals. win is left unchanged so the drop
		// zone can still act.
		if (other.gameObject.tag == "animal" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f)
			{
				if (!win)
				{
					animals.SetActive(true);
					animals2.SetActive(false);
					other.gameObject.SetActive(false);
					parkingloading.SetActive(false);
				}
				TimBool = false;
				TimerBool = false;
				timeincr = 0;
				mainSlider.value = 0;
			}
		}

		// Drop-off completes the level: hides the carried animals, switches to lvl5cam and wins 2
		// s later.
		if (other.gameObject.tag == "animaldrop" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f)
			{
				if (!win)
				{
					animals.SetActive(false);
					lvl5cam.SetActive(true);
					Invoke("EndCanWin", 2f);
					rcccan.enabled = false;
					other.gameObject.SetActive(false);
					parkingloading.SetActive(false);
				}
				win = true;
				TimBool = false;
			}
		}

		// The stack pickup and drop-off pair mirrors the animal pair, using lvl8 and lvl8stack.
		if (other.gameObject.tag == "stack" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f)
			{
				if (!win)
				{

					lvl8.SetActive(true);
					lvl8stack.SetActive(false);
					other.gameObject.SetActive(false);
					parkingloading.SetActive(false);
				}
				TimBool = false;
				TimerBool = false;
				timeincr = 0;
				mainSlider.value = 0;
			}
		}

		if (other.gameObject.tag == "stackdrop" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f)
			{
				if (!win)
				{
					lvl8.SetActive(false);
					lvl8cam.SetActive(true);
					lvl17cam.SetActive(true);
					Invoke("EndCanWin", 2f);
					rcccan.enabled = false;
					other.gameObject.SetActive(false);
					parkingloading.SetActive(false);
				}
				win = true;
				TimBool = false;
			}
		}

		// Hands control to another vehicle. Deactivating this gameObject stops Update and the
		// trigger callbacks on this script, so the clock and hold logic here stop too, while
		// tractortrally, rcccam3 and secondhalf take over.
		if (other.gameObject.tag == "lvl9cube" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f)
			{
				if (!win)
				{
					parkingloading.SetActive(false);
					gameObject.SetActive(false);
					other.gameObject.SetActive(false);
					tractortrally.SetActive(true);
					rcccam3.SetActive(true);
					secondhalf.SetActive(true);
					rcccam1.SetActive(false);
				}
				TimBool = false;
				TimerBool = false;
				timeincr = 0;
				mainSlider.value = 0;
			}
		}

		// Loads the bags: shows extra[44] and extra[45], switches the arrow to child 1, and lvl4
		// restores touch control 3 s later.
		if (other.gameObject.tag == "bag1" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f)
			{
				if (!win)
				{
					other.gameObject.SetActive(false);
					parkingloading.SetActive(false);
					manage.Instance.RccTouchCanvas.enabled = false;
					manage.Instance.extra[44].SetActive(true);
					manage.Instance.extra[45].SetActive(true);

					manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
					manage.Instance.Arro.GetChild(1).transform.gameObject.SetActive(true);
					Invoke("lvl4", 3f);
				}
				TimBool = false;
				TimerBool = false;
				timeincr = 0;
				mainSlider.value = 0;
			}
		}
		if (other.gameObject.tag == "bag1out" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f)
			{
				if (!win)
				{
					other.gameObject.SetActive(false);
					lvlbags.SetActive(false);
					lvl19.SetActive(true);
					Invoke("EndCanWin", 2f);
					rcccan.enabled = false;
					lvl10.SetActive(true);
					lvl19pile.SetActive(false);
					other.gameObject.SetActive(false);
					parkingloading.SetActive(false);
				}
				win = true;
				TimBool = false;
			}
		}
		// On story 3 level 9 the zone stays active and the win comes 2 s later, after extra[48].
		// Elsewhere EndCanWin runs at once. In both cases win prevents a second run.
		if (other.gameObject.tag == "endcube" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f)
			{
				if (!win)
				{
					if (PlayerPrefs.GetInt("LevelNumber2") == 9 && PlayerPrefs.GetInt("story") == 3)
					{
						manage.Instance.extra[48].SetActive(true);
						rcccan.enabled = false;
						parkingloading.SetActive(false);
						Invoke("EndCanWin", 2f);
					}
					else
					{
						Debug.Log("endcube");
						other.gameObject.SetActive(false);
						EndCanWin();
						rcccan.enabled = false;
						parkingloading.SetActive(false);
					}
				}
				win = true;
				TimBool = false;
			}
		}
		// Starts a timed chain: extra[83] now, clean after 9 s, then clean1 after 6 more s, which
		// wins. That is 15 s of scaled time. Deactivating the zone keeps the chain from
		// restarting.
		if (other.gameObject.tag == "dungpick" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f)
			{
				if (!win)
				{
					other.gameObject.SetActive(false);
					rcccan.enabled = false;
					parkingloading.SetActive(false);
					manage.Instance.extra[83].SetActive(true);
					manage.Instance.extra[16].SetActive(false);
					Invoke("clean", 9f);
					manage.Instance.blackfun();
					manage.Instance.extra[85].SetActive(false);
					manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
					manage.Instance.Arro.GetChild(1).transform.gameObject.SetActive(true);
				}
				TimBool = false;
			}
		}
		// Also requires backbool.Instance.back to be true. EndCanWin follows 25 s later.
		if (other.gameObject.tag == "dungdrop" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1 && backbool.Instance.back)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f)
			{
				if (!win)
				{
					other.gameObject.SetActive(false);
					rcccan.enabled = false;
					parkingloading.SetActive(false);



					manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
					manage.Instance.tractortrally.SetActive(false);
					manage.Instance.extra[16].SetActive(false);
					manage.Instance.extra[97].SetActive(true);
					manage.Instance.blackfun();
					Invoke("EndCanWin", 25f);
				}
				TimBool = false;
			}
		}
		// With the same back requirement, this hides the trolley and after 8 s calls dungup to
		// bring it back at a new spot for the next task.
		if (other.gameObject.tag == "dungup" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1 && backbool.Instance.back)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f)
			{
				if (!win)
				{
					other.gameObject.SetActive(false);
					rcccan.enabled = false;
					parkingloading.SetActive(false);



					manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
					manage.Instance.tractortrally.SetActive(false);
					manage.Instance.extra[16].SetActive(false);
					manage.Instance.extra[97].SetActive(true);
					manage.Instance.extra[130].SetActive(true);
					manage.Instance.blackfun();
					manage.Instance.extra[131].SetActive(false);
					manage.Instance.RccTouchCanvas.enabled = false;
					Invoke("dungup", 8f);
				}
				TimBool = false;
			}
		}

		// milkcow, bath and injection neither deactivate their zone nor set win. A car that stays
		// stopped inside therefore repeats the action every time another 4.5-second hold
		// completes.
		if (other.gameObject.tag == "milkcow" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f && !win)
			{
				manage.Instance.extra[87].SetActive(false);
				manage.Instance.extra[16].SetActive(false);
				manage.Instance.prado3.SetActive(true);
				manage.Instance.prado3.transform.position = new Vector3(176.36f, -292.77f, 159.1f);
				manage.Instance.prado3.transform.eulerAngles = new Vector3(0, 175, 0);
				manage.Instance.extra[52].SetActive(true);
				manage.Instance.extra[58].SetActive(true);
				manage.Instance.extra[53].SetActive(true);
				manage.Instance.extra[19].SetActive(false);
				manage.Instance.RccTouchCanvas.enabled = false;
				manage.Instance.extra[54].SetActive(false);
				manage.Instance.thidpecam.SetActive(true);
				manage.Instance.stick.enabled = true;


				manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
				manage.Instance.Arro.GetChild(1).transform.gameObject.SetActive(true);
				TimBool = false;
				TimerBool = false;
				timeincr = 0;
				mainSlider.value = 0;
				parkingloading.SetActive(false);
				manage.Instance.extra[55].SetActive(true);
				manage.Instance.blackfun();
			}
		}
		if (other.gameObject.tag == "bath" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f && !win)
			{
				manage.Instance.extra[87].SetActive(false);
				manage.Instance.extra[16].SetActive(false);
				manage.Instance.prado3.SetActive(true);
				manage.Instance.prado3.transform.position = new Vector3(176.36f, -292.77f, 159.1f);
				manage.Instance.prado3.transform.eulerAngles = new Vector3(0, 175, 0);
				manage.Instance.extra[52].SetActive(true);
				manage.Instance.extra[58].SetActive(true);
				manage.Instance.extra[53].SetActive(true);
				manage.Instance.extra[19].SetActive(false);
				manage.Instance.RccTouchCanvas.enabled = false;
				manage.Instance.extra[54].SetActive(false);
				manage.Instance.thidpecam.SetActive(true);
				manage.Instance.stick.enabled = true;
				manage.Instance.extra[99].SetActive(true);


				manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
				manage.Instance.Arro.GetChild(1).transform.gameObject.SetActive(true);
				TimBool = false;
				TimerBool = false;
				timeincr = 0;
				mainSlider.value = 0;
				parkingloading.SetActive(false);
				manage.Instance.extra[55].SetActive(true);
				manage.Instance.blackfun();
			}
		}

		// The same setup that Start applies on story 2 level 11.
		if (other.gameObject.tag == "injection" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f && !win)
			{
				manage.Instance.extra[15].SetActive(false);
				manage.Instance.prado3.SetActive(true);
				manage.Instance.prado3.transform.position = new Vector3(183.36f, -295.77f, 183.1f);
				manage.Instance.prado3.transform.eulerAngles = new Vector3(0, 221, 0);
				manage.Instance.RccTouchCanvas.enabled = false;
				manage.Instance.thidpecam.SetActive(true);
				manage.Instance.stick.enabled = true;
				manage.Instance.extra[91].SetActive(false);

				manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
				manage.Instance.Arro.GetChild(1).transform.gameObject.SetActive(true);
				TimBool = false;
				TimerBool = false;
				timeincr = 0;
				mainSlider.value = 0;
				parkingloading.SetActive(false);
				manage.Instance.extra[55].SetActive(true);
				manage.Instance.blackfun();
			}
		}

		if (other.gameObject.tag == "animal1" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f)
			{
				if (!win)
				{

					other.gameObject.SetActive(false);
					parkingloading.SetActive(false);
					manage.Instance.extra[43].SetActive(true);
					manage.Instance.extra[16].SetActive(false);
					Invoke("EndCanWin", 2f);
				}
				win = true;
				TimBool = false;
				TimerBool = false;
				timeincr = 0;
				mainSlider.value = 0;
			}
		}
		// The same setup that Start applies on story 2 level 13, plus removal of the zone.
		if (other.gameObject.tag == "milkpick" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f && !win)
			{
				manage.Instance.blackfun();
				manage.Instance.extra[81].SetActive(true);
				manage.Instance.extra[80].SetActive(false);
				manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
				manage.Instance.Arro.GetChild(1).transform.gameObject.SetActive(true);
				TimBool = false;
				TimerBool = false;
				timeincr = 0;
				mainSlider.value = 0;
				parkingloading.SetActive(false);
				other.gameObject.SetActive(false);
			}
		}
		// Wins 5 s later and hides both arrow children.
		if (other.gameObject.tag == "milkdrop" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f && !win)
			{
				manage.Instance.blackfun();
				manage.Instance.extra[82].SetActive(true);
				manage.Instance.extra[16].SetActive(false);
				Invoke("EndCanWin", 5f);
				manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
				manage.Instance.Arro.GetChild(1).transform.gameObject.SetActive(false);
				TimBool = false;
				TimerBool = false;
				timeincr = 0;
				mainSlider.value = 0;
				parkingloading.SetActive(false);
				other.gameObject.SetActive(false);
			}
		}
		if (other.gameObject.tag == "disel" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f && !win)
			{
				manage.Instance.extra[51].SetActive(true);
				manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
				manage.Instance.Arro.GetChild(1).transform.gameObject.SetActive(true);
				TimBool = false;
				TimerBool = false;
				timeincr = 0;
				mainSlider.value = 0;
				parkingloading.SetActive(false);
			}
		}
		// Only shows the bar and starts the hold. No action is tied to it, and the hold is cleared
		// on exit.
		if (other.gameObject.tag == "pickcow" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
		}
		// extra[53] and extra[54] are toggled several times here. The last calls decide the state:
		// extra[53] ends on and extra[54] off. The arrow moves on to child 2.
		if (other.gameObject.tag == "cowdrop" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f && !win)
			{
				manage.Instance.extra[53].SetActive(false);
				manage.Instance.extra[54].SetActive(false);
				manage.Instance.tractortrally.SetActive(false);
				manage.Instance.extra[16].SetActive(false);
				manage.Instance.prado3.SetActive(true);
				manage.Instance.prado3.transform.position = new Vector3(185f, -292.6f, 192.1f);
				manage.Instance.prado3.transform.eulerAngles = new Vector3(0, -90, 0);
				manage.Instance.extra[52].SetActive(true);
				manage.Instance.extra[58].SetActive(true);
				manage.Instance.extra[53].SetActive(false);
				manage.Instance.extra[19].SetActive(false);
				manage.Instance.RccTouchCanvas.enabled = false;
				manage.Instance.extra[54].SetActive(true);
				manage.Instance.thidpecam.SetActive(true);
				manage.Instance.stick.enabled = true;


				manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
				manage.Instance.Arro.GetChild(1).transform.gameObject.SetActive(false);
				manage.Instance.Arro.GetChild(2).transform.gameObject.SetActive(true);
				TimBool = false;
				TimerBool = false;
				timeincr = 0;
				mainSlider.value = 0;
				parkingloading.SetActive(false);
				manage.Instance.extra[55].SetActive(true);
				manage.Instance.blackfun();
				manage.Instance.extra[53].SetActive(true);
				manage.Instance.extra[54].SetActive(false);
			}
		}
		// On story 2, only level 8 acts: it hides prado1, starts SecondAnimator and wins 5 s
		// later. Other story-2 levels complete the hold with no action and leave TimBool set.
		// Outside story 2, it shows extra[45] and switches the arrow.
		if (other.gameObject.tag == "animaldrop1" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{
			parkingloading.SetActive(true);
			TimBool = true;
			if (timeincr > 4.5f && !win)
			{
				if (PlayerPrefs.GetInt("story") == 2)
				{
					if (PlayerPrefs.GetInt("LevelNumber1") == 8)
					{
						TimBool = false;
						TimerBool = false;
						timeincr = 0;
						mainSlider.value = 0;
						parkingloading.SetActive(false);
						manage.Instance.extra[78].SetActive(true);
						manage.Instance.prado1.SetActive(false);
						manage.Instance.extra[14].SetActive(false);
						manage.Instance.SecondAnimator.enabled = true;
						Invoke("EndCanWin", 5f);
						other.gameObject.SetActive(false);
					}
				}
				else
				{
					manage.Instance.extra[45].SetActive(true);
					manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
					manage.Instance.Arro.GetChild(1).transform.gameObject.SetActive(true);
					TimBool = false;
					TimerBool = false;
					timeincr = 0;
					mainSlider.value = 0;
					parkingloading.SetActive(false);
				}
			}
		}

		// This outer speed check makes the inner checks below redundant. gamecomplete needs no
		// hold; it wins 1 s after the car slows inside it.
		if ((gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
		{

			if (other.gameObject.tag == "gamecomplete")
			{
				Invoke("EndCanWin", 1f);
				other.gameObject.SetActive(false);

			}
			if (other.gameObject.tag == "animal22" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
			{
				parkingloading.SetActive(true);
				TimBool = true;
				if (timeincr > 4.5f)
				{
					if (!win)
					{

						manage.Instance.extra[46].SetActive(true);
						manage.Instance.extra[47].SetActive(false);
						parkingloading.SetActive(false);
						manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
						manage.Instance.Arro.GetChild(1).transform.gameObject.SetActive(true);
					}
					TimBool = false;
					TimerBool = false;
					timeincr = 0;
					mainSlider.value = 0;
				}
			}
			if (other.gameObject.tag == "manpick" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
			{
				parkingloading.SetActive(true);
				TimBool = true;
				if (timeincr > 4.5f)
				{
					if (!win)
					{
						parkingloading.SetActive(false);
						manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
						manage.Instance.Arro.GetChild(1).transform.gameObject.SetActive(true);
						manage.Instance.blackfun();
						manage.Instance.tractortrally.transform.localPosition = new Vector3(374.1f, 5.8f, 124.4f);
						manage.Instance.tractortrally.transform.eulerAngles = new Vector3(0, 0, 0);
						manage.Instance.extra[146].SetActive(true);
					}
					TimBool = false;
					TimerBool = false;
					timeincr = 0;
					mainSlider.value = 0;
				}
			}
			if (other.gameObject.tag == "animaldrop22" && (gameObject).GetComponent<RCC_CarControllerV3>().speed < 1)
			{
				parkingloading.SetActive(true);
				TimBool = true;
				if (timeincr > 4.5f)
				{
					if (!win)
					{
						other.gameObject.SetActive(false);
						animals3.SetActive(false);
						lvl20cam.SetActive(true);
						Invoke("EndCanWin", 2f);
						rcccan.enabled = false;
						other.gameObject.SetActive(false);
						parkingloading.SetActive(false);
					}
					win = true;
					TimBool = false;
				}
			}
		}
		else
		{
			if (other.gameObject.tag == "animal")
			{
				badMoveTxt.SetActive(true);
				Invoke("badmov", 2f);
			}
			if (other.gameObject.tag == "bag1out")
			{
				badMoveTxt.SetActive(true);
				Invoke("badmov", 2f);
			}
			if (other.gameObject.tag == "bag1")
			{

				badMoveTxt.SetActive(true);
				Invoke("badmov", 2f);
			}
			if (other.gameObject.tag == "lvl9cube")
			{
				badMoveTxt.SetActive(true);
				Invoke("badmov", 2f);
			}
			if (other.gameObject.tag == "stack")
			{
				badMoveTxt.SetActive(true);
				Invoke("badmov", 2f);
			}
			if (other.gameObject.tag == "stackdrop")
			{

				badMoveTxt.SetActive(true);
				Invoke("badmov", 2f);
			}
			if (other.gameObject.tag == "animaldrop22")
			{
				badMoveTxt.SetActive(true);
				Invoke("badmov", 2f);
			}
			if (other.gameObject.tag == "animal22")
			{
				badMoveTxt.SetActive(true);
				Invoke("badmov", 2f);
			}

			if (other.gameObject.tag == "animaldrop1")
			{

				badMoveTxt.SetActive(true);
				Invoke("badmov", 2f);
			}
			if (other.gameObject.tag == "animaldrop")
			{

				badMoveTxt.SetActive(true);
				Invoke("badmov", 2f);
			}
			if (other.gameObject.tag == "animal1")
			{

				badMoveTxt.SetActive(true);
				Invoke("badmov", 2f);
			}

		}
	}
	/// <summary>
	/// Runs 8 s after the dungup action. It puts the trolley back at a fixed pose, moves the arrow
	/// to child 2 and sets harvester1. Turning extra[132] off then on makes Unity call OnDisable
	/// and OnEnable on its components.
	/// </summary>
	void dungup()
	{
		manage.Instance.extra[130].SetActive(false);
		manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
		manage.Instance.Arro.GetChild(2).transform.gameObject.SetActive(true);

		manage.Instance.extra[8].SetActive(true);
		manage.Instance.tractortrally.SetActive(true);
		manage.Instance.extra[16].SetActive(true);
		manage.Instance.tractortrally.transform.localPosition = new Vector3(103.1f, 5.8f, 241.9f);
		manage.Instance.tractortrally.transform.eulerAngles = new Vector3(0, -90, 0);
		harvester1 = true;

		manage.Instance.extra[132].SetActive(false);
		manage.Instance.extra[132].SetActive(true);
		count.countman.plou = true;
		manage.Instance.RccTouchCanvas.enabled = true;
	}
	/// <summary>
	/// Last step of the dungpick chain: disables the stick and wins.
	/// </summary>
	void clean1()
	{
		manage.Instance.stick.enabled = false;

		EndCanWin();

	}
	void clean()
	{
		manage.Instance.extra[84].SetActive(true);
		manage.Instance.extra[83].SetActive(false);
		Invoke("clean1", 6f);



	}

	/// <summary>
	/// LoadScene finishes on a later frame, so Levels.last_level is already set when the new scene
	/// starts.
	/// </summary>
	void lastLevel()
	{

		LevelwinAnalytics(PlayerPrefs.GetInt("LevelCompletCounter"));
		SceneManager.LoadScene("playscreen");
		Levels.last_level = true;
	}
	/// <summary>
	/// Continue after a timeout. It resumes time, hides the end screen, clears failing so the
	/// timeout can fire again, and refills timer. It reads the story-1 key "LevelNumber" whatever
	/// the story: 151 s (02:31) on most levels, 211 s on 4, 8, 12 and 16, and 271 s on 20. For
	/// other values timer stays where it was, and if that is 0 or less the timeout fires again on
	/// the next frame.
	/// </summary>
	public void reward12()
	{
		Time.timeScale = 1;
		EndCanvas.enabled = false;
		failing = false;
		if (PlayerPrefs.GetInt("LevelNumber") == 1)
		{
			timer = 151;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 2)
		{
			timer = 151;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 3)
		{
			timer = 151;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 4)
		{
			timer = 211;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 5)
		{
			timer = 151;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 6)
		{
			timer = 151;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 7)
		{
			timer = 151;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 8)
		{
			timer = 211;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 9)
		{
			timer = 151;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 10)
		{
			timer = 151;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 11)
		{
			timer = 151;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 12)
		{
			timer = 211;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 13)
		{
			timer = 151;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 14)
		{
			timer = 151;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 15)
		{
			timer = 151;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 16)
		{
			timer = 211;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 17)
		{
			timer = 151;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 18)
		{
			timer = 151;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 19)
		{
			timer = 151;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 20)
		{
			timer = 271;
		}
	}

	/// <summary>
	/// The event name is built from PlayerPrefs, not from the parameter. Example: story 2 with
	/// "LevelCompletCounter" 7 gives "Complete_1_Level_7" with {"Level Number ", 7}; the key ends
	/// in a space.
	/// </summary>
	void LevelwinAnalytics(int counter)
	{
		Analytics.CustomEvent("Complete_" + (PlayerPrefs.GetInt("story") - 1) + "_Level_" + (PlayerPrefs.GetInt("LevelCompletCounter")), new Dictionary<string, object>
		{
			{"Level Number ",counter}
		});
	}
	/// <summary>
	/// Builds its name the same way with a "Fail_" prefix, so the two events for one level differ
	/// only in that prefix.
	/// </summary>
	void LevelfailedAnalytics(int counter)
	{
		Analytics.CustomEvent("Fail_" + (PlayerPrefs.GetInt("story") - 1) + "_Level_" + (PlayerPrefs.GetInt("LevelCompletCounter")), new Dictionary<string, object>
		{
			{"Level Number ",counter}
		});
	}
}
