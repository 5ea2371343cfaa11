/*
 * Sets up one gameplay scene from stored progress and runs several timed sequences inside a level.
 * Awake reads the "story" preference (1 to 3) and that story's level counter ("LevelNumber",
 * "LevelNumber1" or "LevelNumber2"). It then activates the matching level root, instruction panel,
 * vehicles and cameras by array index. A shared tail then picks the camera and RCC driving
 * behaviour again from whichever object ended up active. Level 1 of each story plays an intro that
 * reaches firstcall through Invoke timers, while other levels wait for instremove, which hides the
 * instructions and runs dumyon to start the active vehicle's engine. The other public methods
 * toggle entries of extra, spend the stored "score", or finish the level through GamePoint.game.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class manage : MonoBehaviour
{
		/// <summary>
		/// Level roots for story 1, mostly at index LevelNumber - 1 (level 3 uses levels[2]).
		/// Levels 2 and 10 use levels2[3] and levels2[21] instead. Awake reads up to index 8, so
		/// this array needs at least 9 entries.
		/// </summary>
		public GameObject[] levels;
		/// <summary>
		/// Level roots for story 2, at index LevelNumber1 - 1, except level 9, which uses
		/// levels2[14]. The highest index read is 12, so at least 13 entries are needed.
		/// </summary>
		public GameObject[] levels1;
		/// <summary>
		/// Level roots for story 3 and the levels borrowed above. Indices do not follow one
		/// formula: story 3 level 18 uses entry 17 and level 19 uses entry 19. The highest index
		/// read is 21, so at least 22 entries are needed.
		/// </summary>
		public GameObject[] levels2;
		/// <summary>
		/// Instruction panels shared by all three stories; the highest index read is 50. instremove
		/// calls SetActive on every entry, so each slot must be assigned.
		/// </summary>
		public GameObject[] instructions;
		/// <summary>
		/// prado1, prado2 and tractortrally each carry an RCC_CarControllerV3 that Awake and dumyon
		/// start through KillOrStartEngine. The tail of Awake, dumyon and glowoff choose cameras by
		/// testing which of these objects is active, so the order in which they are switched
		/// matters.
		/// </summary>
		public GameObject prado1, prado2, prado3, tractortrally;
		/// <summary>
		/// RccTouchCanvas, stick and mobile select the active control scheme. instremove turns
		/// stick and mobile on, and later steps in the same call can turn them off again.
		/// </summary>
		public Canvas RccTouchCanvas;
		public Canvas stick;
		public Canvas extrabtns;
		/// <summary>
		/// Opened by story 2 level 2 in Awake and closed by bucow or byoff. bucow also opens inapp
		/// when the score is too low.
		/// </summary>
		public Canvas buycanvas;
		public Canvas inapp;
		public GameObject rccam;
		/// <summary>
		/// Extra scene objects that some levels switch off; the highest index read is 3.
		/// </summary>
		public GameObject[] DummyObjects;
		public Image mobile;
		/// <summary>
		/// Assigned in Awake and used by the methods here through manage.Instance as well as
		/// directly. It is null until the first Awake runs; if several instances wake, the last one
		/// is kept.
		/// </summary>
		public static manage Instance;
		/// <summary>
		/// Set to true only by instremove and never reset in this class.
		/// </summary>
		public bool InstructionsDismissed;
		/// <summary>
		/// Camera object that the code pairs with prado3: Awake shows it whenever prado3 is left
		/// active in story 2.
		/// </summary>
		public GameObject thidpecam;
		public AudioSource harvester;
		public bool ParticlesActive, ParticlesActiveAlt;
		public float Timer, SecondaryTimer;
		/// <summary>
		/// Scene objects addressed only by number; the highest index read is 148, so the array
		/// needs at least 149 entries. Reordering the inspector array shifts every index used in
		/// this class.
		/// </summary>
		public GameObject[] extra;
		public Light SceneLight;
		/// <summary>
		/// Found by the "arrows" tag in Awake; the methods here toggle its first two children.
		/// </summary>
		public Transform Arro;
		public static bool day = true;
		public Animator MainAnimator, SecondAnimator, ThirdAnimator,CrushAnimator;
		public Animator[] animati;
		/// <summary>
		/// Set by skipbool. While true, firstcall leaves prado3, thidpecam and the level-1
		/// instruction panels off, including on any firstcall still pending on a timer.
		/// </summary>
		public bool skip;
		public Text failtxt;
		public GameObject failtxt1;
		public Text score, score1, scor3;
		public int addscore;
		public static int adsnumber,adsnumber1;
		public GameObject blackscreen;
		public int CurrentLevelNumber, storynum;
		/// <summary>
		/// Static, so it survives scene loads and starts at 0 for each run of the process.
		/// OnApplicationQuit increments it before reporting, so the first report sends 1.
		/// </summary>
		public static int counter_ana = 0;
		public Text[] earn;
		public GameObject loading;

	void start(){
	
	}

	/// <summary>
	/// Reached only through the name-based Invoke in crusher; renaming the method silently breaks
	/// that timer.
	/// </summary>
	void wincalled(){
	
		GamePoint.game.EndCanWin ();
	}


	/// <summary>
	/// Starts the crush animation, hides extra[147] (which Awake shows for story 1 level 8) and
	/// removes touch input. After 10 seconds, wincalled calls EndCanWin. Invoke delays use scaled
	/// time, so they stall while Time.timeScale is 0.
	/// </summary>
	public void crusher(){
	
		CrushAnimator.enabled = true;
		Invoke ("wincalled", 10);
		extra[147].SetActive(false);
		RccTouchCanvas.enabled = false;
		mobile.enabled = false;

	}

	/// <summary>
	/// Counts treecuter calls and starts at 0; back2tract reads it 12 seconds later to decide the
	/// next step.
	/// </summary>
	int treesCut;
	/// <summary>
	/// Restores prado2 and its camera extra[15] after a treecuter sequence, then acts on the
	/// treesCut value reached by then. At 1 it reveals extra[125] and extra[126]; at 2 it shows
	/// extra[127] and ends the level with EndCanWin. Any other value only restores the vehicle.
	/// </summary>
	void back2tract(){
	
	
		prado2.SetActive (true);
		extra [15].SetActive (true);
		extra [121].SetActive (false);
		extra [123].SetActive (false);
		manage.Instance.RccTouchCanvas.enabled = true;
	
		blackfun ();

		if (treesCut == 1) {
		
			extra [126].SetActive (true);
			extra [125].SetActive (true);
		
		}
	
		if (treesCut == 2) {
		
			extra [127].SetActive (true);
			GamePoint.game.EndCanWin();
		}
	
	}
	/// <summary>
	/// The first call (treesCut 0) takes the else branch: it shows extra[121] and leaves treesCut
	/// at 1. The second call takes the first branch: it shows extra[123] and leaves treesCut at 2.
	/// Both paths hide prado2 and its camera and schedule back2tract 12 seconds later, which reads
	/// the new count. For example, two calls lead to EndCanWin; a third call takes the else branch
	/// again with treesCut at 3, which back2tract ignores.
	/// </summary>
	public void treecuter(){

		if (treesCut == 1) {

			GamePoint.game.parkingloading.SetActive (false);
			extra [122].SetActive (false);
			extra [123].SetActive (true);
			Invoke ("back2tract", 12f);
			prado2.SetActive (false);
			extra [15].SetActive (false);
			extra [124].SetActive (false);
			treesCut++;
		} else {
			
			GamePoint.game.parkingloading.SetActive (false);
			extra [120].SetActive (false);
			extra [121].SetActive (true);
			treesCut++;
			Invoke ("back2tract", 12f);
			prado2.SetActive (false);
			extra [15].SetActive (false);
			extra [124].SetActive (false);
		}

	}
	/// <summary>
	/// Buys with the stored "score" at a fixed price of 2200. A score of 3000 becomes 800, updates
	/// scor3 and records "cowpurchase" = 1. With 2199 or less nothing is spent, and inapp replaces
	/// the buy canvas. Awake reads "cowpurchase" only when it sets up story 2 level 2, so the saved
	/// flag changes that setup on the next Awake; this call only swaps extra[59] for extra[60].
	/// </summary>
	public void bucow(){

		if (PlayerPrefs.GetInt ("score") >= 2200) {
		
			PlayerPrefs.SetInt ("score", PlayerPrefs.GetInt ("score") - 2200);
			manage.Instance.scor3.text = PlayerPrefs.GetInt ("score").ToString();
			extra [59].SetActive (false);
			extra [60].SetActive (true);
			PlayerPrefs.SetInt ("cowpurchase", 1);
			buycanvas.enabled = false;
		} else {
		
			buycanvas.enabled = false;
			inapp.enabled = true;
		}
	}

	public void byoff(){
	
		buycanvas.enabled = false;
	}


	/// <summary>
	/// Only activates blackscreen; nothing here turns it off again.
	/// </summary>
	public void blackfun(){
	
		blackscreen.SetActive (true);
	
	}

	void lightcall(){
	
		print (PlayerPrefs.GetFloat("light"));
	}

	/// <summary>
	/// Runs 5 seconds after Awake on the level 1 of each story and adds a story-specific delay
	/// before firstcall. For example, story 2 waits 36 seconds here, so firstcall runs about 41
	/// seconds after Awake. A "story" value outside 1 to 3 schedules nothing.
	/// </summary>
	void firstlvl()
	{

				if (PlayerPrefs.GetInt ("story") == 3) {
						Invoke ("firstcall", 41f);
				}
				if (PlayerPrefs.GetInt ("story") == 2) {
						Invoke ("firstcall", 36f);
				}
				if (PlayerPrefs.GetInt ("story") == 1) {
						Invoke ("firstcall", 33f);
				}
	}

	public void skipbool(){
	
		skip = true;
	
	}

	/// <summary>
	/// Ends the level-1 intro: it hides the intro objects and enables extrabtns. Unless skip is
	/// set, it shows prado3 with its camera and the first instruction panel of the current story.
	/// Each story's check also requires that story's counter to be 1, so a call on any other level
	/// shows no panel.
	/// </summary>
	public void firstcall ()
		{
		Debug.Log ("LLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLL");
				extra [6].SetActive (false);
				extra [7].SetActive (false);
				extra [22].SetActive (false);
				extra [23].SetActive (false);
				extra [24].SetActive (false);
				extra [33].SetActive (false);
				extra [34].SetActive (false);
				extra [35].SetActive (false);
				extra [7].SetActive (false);
				extrabtns.enabled = true;
				extra [18].SetActive (false);
				extra [50].SetActive (false);
		if (!skip) {
				prado3.SetActive (true);
				thidpecam.SetActive (true);
		}
		if (!skip) {
				if (PlayerPrefs.GetInt ("story") == 1 && PlayerPrefs.GetInt ("LevelNumber") == 1) {
					instructions [41].SetActive (true);
				}

				if (PlayerPrefs.GetInt ("story") == 2 && PlayerPrefs.GetInt ("LevelNumber1") == 1) {
					instructions [23].SetActive (true);
				}
				if (PlayerPrefs.GetInt ("story") == 3 && PlayerPrefs.GetInt ("LevelNumber2") == 1) {
					instructions [0].SetActive (true);
				}
		}
	
		}


	/// <summary>
	/// skipbool must come first: firstcall reads skip, and the flag stays set, so the delayed
	/// firstcall from firstlvl takes the skip path too.
	/// </summary>
	void firstlvlskip()
	{
		skipbool ();
		firstcall ();
		Debug.Log ("skip bool");
		
	}

	/// <summary>
	/// Flips lockCamera on the shared vThirdPersonCamera.cam, so each call undoes the previous one.
	/// </summary>
	public void thirpercam()
		{
				if (vThirdPersonCamera.cam.lockCamera) {
						vThirdPersonCamera.cam.lockCamera = false;

				} else {
						vThirdPersonCamera.cam.lockCamera = true;
				
				}
	   }
	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install matches no story branch
	/// and only the shared tail below runs. Each branch compares one level counter with a literal
	/// value; a value that matches no branch leaves the scene with only the common setup above.
	/// </summary>
	void Awake ()
	{
		print("story "+PlayerPrefs.GetInt("story"));
		print("LevelNumber "+PlayerPrefs.GetInt("LevelNumber"));

		Instance = this;
		// rccam and extra[21] start hidden for every story; instremove shows extra[21] again.
		rccam.SetActive (false);
		extra [21].SetActive (false);
				if (PlayerPrefs.GetInt ("story") == 1)
		{
				// Level 1 defers firstlvl by 5 seconds and disables extrabtns until firstcall
				// enables it again.
				if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
					extra [50].SetActive (true);
					extrabtns.enabled = false;
					extra [7].SetActive (true);
					Invoke ("firstlvl", 5f);
					prado3.SetActive (false);
					thidpecam.SetActive (false);
					levels [0].SetActive (true);
					tractortrally.SetActive (false);
					prado1.SetActive (false);
					extra [94].SetActive (false);
				} 

				else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
				
					instructions [42].SetActive (true);
					levels2 [3].SetActive (true);
					prado3.SetActive (true);
					stick.enabled = false;
					prado2.SetActive (false);
					prado1.SetActive (false);
					tractortrally.SetActive (true);
					tractortrally.transform.localPosition = new Vector3 (628.6f, 5.82f, 524.9f);
					tractortrally.transform.localEulerAngles = new Vector3 (0, 90, 0);
					prado3.transform.position = new Vector3 (608.3f, -295.33f, 436.5f);
					prado3.transform.eulerAngles = new Vector3 (0, 263f, 0);
					
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
				} 

				else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
				
					instructions [43].SetActive (true);
					levels [2].SetActive (true);
					DummyObjects [0].SetActive (false);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					stick.enabled = false;
					prado1.SetActive (false);
					tractortrally.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;

				} 

				else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
					DummyObjects [1].SetActive (false);
					instructions [44].SetActive (true);
					levels [3].SetActive (true);
					prado3.SetActive (true);
					prado1.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
					stick.enabled = false;
					tractortrally.SetActive (false);
				}

				else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
				
					instructions [45].SetActive (true);
					levels [4].SetActive (true);
					prado3.SetActive (true);
					prado1.SetActive (false);
					prado2.SetActive (false);
					stick.enabled = false;
					tractortrally.SetActive (false);
					Instance.thidpecam.SetActive (true);
					prado3.transform.position = new Vector3 (-64.7f, -295f, 70.2f);
					prado3.transform.eulerAngles = new Vector3 (0, 28f, 0);
					extra [138].SetActive (false);
					extra [139].SetActive (false);
					Instance.extra [140].SetActive (true);
				}
				else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
					DummyObjects [2].SetActive (false);
					instructions [46].SetActive (true);
					levels [5].SetActive (true);
					prado3.SetActive (false);
					prado1.SetActive (false);
					prado2.SetActive (false);
					extra [142].SetActive (true);
					extra [143].SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
					stick.enabled = false;
					tractortrally.SetActive (false);
					extra [143].GetComponent<RCC_CarControllerV3>().KillOrStartEngine ();
				}

				else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
					DummyObjects [2].SetActive (false);
					instructions [47].SetActive (true);
					levels [6].SetActive (true);
					prado3.SetActive (false);
					prado1.SetActive (false);
					prado2.SetActive (false);
					extra [142].SetActive (true);
					extra [143].SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
					stick.enabled = false;
					tractortrally.SetActive (false);
					extra [143].GetComponent<RCC_CarControllerV3>().KillOrStartEngine ();
				}
				else if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
				
					instructions [48].SetActive (true);
					levels [7].SetActive (true);
					prado1.SetActive (false);
					prado3.SetActive (false);
					stick.enabled = false;
					prado2.SetActive (false);
					tractortrally.SetActive (false);
					extra [147].SetActive (true);
				
				}					
				else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
				
					instructions [49].SetActive (true);
					levels [8].SetActive (true);
					prado3.SetActive (false);
					stick.enabled = false;
					prado2.SetActive (false);
					prado1.SetActive (false);
					tractortrally.SetActive (true);
					tractortrally.transform.localPosition = new Vector3(545.17f,5.540405f,266.1f);
					tractortrally.transform.localEulerAngles = new Vector3 (0, 180, 0);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
				}
				else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
				
					instructions [50].SetActive (true);
					levels2 [21].SetActive (true);
					prado3.SetActive (true);
					stick.enabled = false;
					prado2.SetActive (false);
					prado1.SetActive (false);
					tractortrally.SetActive (true);
					tractortrally.transform.localPosition = new Vector3 (282.3f,5.8f,76.6f);
					prado3.transform.position = new Vector3 (227.3f,-294.7f,-20.2f);
					prado3.transform.eulerAngles = new Vector3 (0, 74, 0);
					extra [148].SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
				}
		}
		else if (PlayerPrefs.GetInt ("story") == 2)
		{
			// extra[19] and extra[20] are set for every story 2 level before the level chain runs.
			extra [19].SetActive (true);
			extra [20].SetActive (false);
				if (PlayerPrefs.GetInt ("LevelNumber1") == 1) {
					extra [50].SetActive (true);
					extrabtns.enabled = false;
					extra [7].SetActive (true);
					blackfun ();
					Invoke ("firstlvl", 5f);
					prado3.SetActive (true);
					thidpecam.SetActive (false);
					levels1 [0].SetActive (true);
					tractortrally.SetActive (false);
					prado1.SetActive (false);
					extra [19].SetActive (true);
					extra [20].SetActive (false);
					extra [21].SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
					extra [14].SetActive (false);
					extra [15].SetActive (false);
					extra [16].SetActive (false);
					extra [107].SetActive (true);

				}

				else if (PlayerPrefs.GetInt ("LevelNumber1") == 2) {
				
					// Creates the purchase flag with 0 when it is missing, so the check below
					// always reads a stored value.
					if (!PlayerPrefs.HasKey ("cowpurchase")) {
			
						PlayerPrefs.SetInt ("cowpurchase", 0);
					}
			
					DummyObjects [2].SetActive (false);
					manage.Instance.buycanvas.enabled = true;
					instructions [24].SetActive (true);
					levels1 [1].SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
					tractortrally.transform.localPosition = new Vector3 (-41.7f, 5.9f, 354.3f);
					tractortrally.transform.localEulerAngles = new Vector3 (0, -178, 0);
					prado1.SetActive (false);
					prado2.SetActive (false);
			
					// Without a purchase, the level starts on foot with prado3, its camera and the
					// buy canvas open, and touch driving off. With a purchase, the arrow's first
					// child is hidden and its second shown, the touch canvas is enabled and the
					// tractor's engine is started. This branch needs an object tagged "arrows".
					if (PlayerPrefs.GetInt ("cowpurchase") == 0) {
			
						Instance.tractortrally.SetActive (false);
						Instance.extra [16].SetActive (false);
						Instance.prado3.SetActive (true);
						Instance.extra [52].SetActive (true);
						Instance.extra [53].SetActive (true);
						Instance.extra [19].SetActive (false);
						Instance.RccTouchCanvas.enabled = false;
						Instance.extra [54].SetActive (false);
						Instance.thidpecam.SetActive (true);
						Instance.prado3.transform.position = new Vector3 (-107.9494f, -295.0371f, 263.4295f);
						Instance.prado3.transform.eulerAngles = new Vector3 (0, 84, 0);
						Instance.extra [55].SetActive (true);
						Instance.blackfun ();
						Instance.buycanvas.enabled = true;
						tractortrally.SetActive (false);
					} else {
						Arro = GameObject.FindWithTag ("arrows").transform;
						Instance.buycanvas.enabled = false;
						Instance.stick.enabled = false;
						Instance.thidpecam.SetActive (false);
						Instance.prado3.SetActive (false);
						Instance.tractortrally.SetActive (true);
						Instance.extra [16].SetActive (true);
						Instance.RccTouchCanvas.enabled = true;
						Arro.GetChild(0).transform.gameObject.SetActive(false);
						Arro.GetChild(1).transform.gameObject.SetActive (true);						
						tractortrally.SetActive (true);
						tractortrally.GetComponent<RCC_CarControllerV3>().KillOrStartEngine ();
					}


				} 
				else if (PlayerPrefs.GetInt ("LevelNumber1") == 3) {
			
					instructions [25].SetActive (true);
					DummyObjects [1].SetActive (false);
					levels1 [2].SetActive (true);
					prado2.SetActive (true);
					prado1.SetActive (false);
					prado3.SetActive (false);
					extra [15].SetActive (true);
					thidpecam.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
					stick.enabled = false;
					tractortrally.SetActive (false);
				} 
				
					else if (PlayerPrefs.GetInt ("LevelNumber1") == 4) {
				
					DummyObjects [0].SetActive (false);
					instructions [26].SetActive (true);
					levels1 [3].SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
					tractortrally.SetActive (false);
					prado2.SetActive (false);
					prado1.SetActive (false);
					prado3.SetActive (false);
					tractortrally.SetActive (true);
					extra [16].SetActive (true);
					thidpecam.SetActive (false);
					extra [46].SetActive (false);
					extra [85].SetActive (true);

				}

				else if (PlayerPrefs.GetInt ("LevelNumber1") == 5) {
				
					instructions [27].SetActive (true);
					extra [94].SetActive (false);
					DummyObjects [1].SetActive (false);
					levels1 [4].SetActive (true);
					prado2.SetActive (false);
					prado1.SetActive (false);
					prado3.SetActive (false);
					tractortrally.SetActive (true);
					tractortrally.transform.localPosition = new Vector3(215.8f,5.9f,285.9f);
					tractortrally.transform.localEulerAngles = new Vector3 (0, -91, 0);
					extra [16].SetActive (true);
					thidpecam.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
					stick.enabled = false;
					extra [75].SetActive (true);

				}

				else if (PlayerPrefs.GetInt ("LevelNumber1") == 6) {
				
					instructions [28].SetActive (true);
					DummyObjects [3].SetActive (false);
					levels1 [5].SetActive (true);
					prado2.SetActive (true);
					prado1.SetActive (false);
					prado3.SetActive (false);
					extra [15].SetActive (true);
					thidpecam.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
					stick.enabled = false;
					tractortrally.SetActive (false);
					extra [75].SetActive (true);
					
				}
				else if (PlayerPrefs.GetInt ("LevelNumber1") == 7) {
				
					instructions [31].SetActive (true);
					levels1 [6].SetActive (true);
					prado3.SetActive (true);
					stick.enabled = false;
					prado2.SetActive (false);
					tractortrally.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
					prado3.SetActive (false);
					thidpecam.SetActive (false);
					extra [14].SetActive (true);
				}
				else if (PlayerPrefs.GetInt ("LevelNumber1") == 8) {
				
					instructions [32].SetActive (true);
					levels1 [7].SetActive (true);
					prado2.SetActive (false);
					tractortrally.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
					prado3.SetActive (false);
					thidpecam.SetActive (false);
					prado1.transform.localPosition = new Vector3(102.1f,3.39f,242.3f);
					prado1.transform.localEulerAngles = new Vector3 (0, 180, 0);
					extra [79].SetActive (true);
				}					
				else if (PlayerPrefs.GetInt ("LevelNumber1") == 9) {
				
					instructions [14].SetActive (true);
					levels2 [14].SetActive (true);
					prado3.SetActive (false);
					thidpecam.SetActive (false);
					stick.enabled = false;
					prado2.SetActive (false);
					prado1.SetActive (false);
					tractortrally.SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
				}
				else if (PlayerPrefs.GetInt ("LevelNumber1") == 10) {
				
					instructions [33].SetActive (true);
					extra [98].SetActive (true);
					levels1 [9].SetActive (true);
					prado3.SetActive (false);
					thidpecam.SetActive (false);
					stick.enabled = false;
					prado2.SetActive (false);
					prado1.SetActive (false);
					tractortrally.SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
				}
				else if (PlayerPrefs.GetInt ("LevelNumber1") == 11) {
				
					instructions [34].SetActive (true);
					levels1 [10].SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
					tractortrally.SetActive (false);
					prado2.SetActive (true);
					prado1.SetActive (false);
					prado3.SetActive (false);
					extra [15].SetActive (true);
					thidpecam.SetActive (false);
					extra [46].SetActive (false);
				}
				else if (PlayerPrefs.GetInt ("LevelNumber1") == 12) {
				
					instructions [35].SetActive (true);
					levels1 [11].SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
					tractortrally.SetActive (false);
					prado2.SetActive (false);
					prado1.SetActive (false);
					prado3.SetActive (false);
					tractortrally.SetActive (true);
					extra [16].SetActive (true);
					thidpecam.SetActive (false);
					extra [46].SetActive (false);
					extra [87].SetActive (true);
				}
				else if (PlayerPrefs.GetInt ("LevelNumber1") == 13) {
				
					instructions [36].SetActive (true);
					levels1 [12].SetActive (true);
					prado3.SetActive (false);
					thidpecam.SetActive (false);
					prado2.SetActive (false);
					prado1.SetActive (false);
					tractortrally.SetActive (true);
					tractortrally.transform.localPosition = new Vector3(215.8f,5.9f,285.9f);
					tractortrally.transform.localEulerAngles = new Vector3 (0, 90, 0);
					
				}

		}
		else if (PlayerPrefs.GetInt ("story") == 3)
		{
			extra [20].SetActive (false);
			extra [37].SetActive (true);
				// Level 1 is a separate check; levels 2 to 21 form their own else-if chain below.
				// Both cannot match at the same time, since they compare against different values.
				if (PlayerPrefs.GetInt ("LevelNumber2") == 1) {
					extra [50].SetActive (true);
					extrabtns.enabled = false;
					extra [7].SetActive (true);
					Invoke ("firstlvl", 5f);
					prado3.SetActive (true);
					thidpecam.SetActive (false);
					levels2 [0].SetActive (true);
					tractortrally.SetActive (false);
					prado1.SetActive (false);
					extra [21].SetActive (false);
					extra [38].SetActive (true);
					extra [107].SetActive (true);

				} 
				if (PlayerPrefs.GetInt ("LevelNumber2") == 2) {
					instructions [1].SetActive (true);
					levels2 [1].SetActive (true);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					prado1.SetActive (false);
					extra [41].SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
					stick.enabled = false;
					tractortrally.SetActive (false);
				} else if (PlayerPrefs.GetInt ("LevelNumber2") == 3) {
					instructions [2].SetActive (true);
					levels2 [2].SetActive (true);
					prado3.SetActive (true);
					tractortrally.transform.localPosition = new Vector3 (30.4f, 5.93f, 256.82f);
					tractortrally.transform.localEulerAngles = new Vector3 (0, 0, 0);
					stick.enabled = false;
					prado2.SetActive (false);
					prado1.SetActive (false);
					tractortrally.SetActive (true);
					extra [42].SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
				} else if (PlayerPrefs.GetInt ("LevelNumber2") == 4) {
					instructions [3].SetActive (true);
					levels2 [3].SetActive (true);
					prado3.SetActive (true);
					stick.enabled = false;
					prado2.SetActive (false);
					prado1.SetActive (false);
					tractortrally.SetActive (true);
					tractortrally.transform.localPosition = new Vector3 (628.6f, 5.82f, 524.9f);
					tractortrally.transform.localEulerAngles = new Vector3 (0, 90, 0);
					prado3.transform.position = new Vector3 (608.3f, -295.33f, 436.5f);
					prado3.transform.eulerAngles = new Vector3 (0, 263f, 0);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
				} else if (PlayerPrefs.GetInt ("LevelNumber2") == 5) {
					DummyObjects [2].SetActive (false);
					instructions [4].SetActive (true);
					levels2 [4].SetActive (true);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					prado1.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
					stick.enabled = false;
					tractortrally.SetActive (false);
					
				} else if (PlayerPrefs.GetInt ("LevelNumber2") == 6) {
					instructions [5].SetActive (true);
					levels2 [5].SetActive (true);
					extra [32].SetActive (true);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					prado1.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
					stick.enabled = false;
					tractortrally.SetActive (false);
				}	
					else if (PlayerPrefs.GetInt ("LevelNumber2") == 7) {
					instructions [6].SetActive (true);
					DummyObjects [1].SetActive (false);
					levels2 [6].SetActive (true);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					prado1.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
					stick.enabled = false;
					tractortrally.SetActive (false);
				}	
					else if (PlayerPrefs.GetInt ("LevelNumber2") == 8) {
					DummyObjects [2].SetActive (false);
					instructions [7].SetActive (true);
					levels2 [7].SetActive (true);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					prado1.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
					stick.enabled = false;
					tractortrally.SetActive (false);
				}	
					else if (PlayerPrefs.GetInt ("LevelNumber2") == 9) {
					instructions [8].SetActive (true);
					levels2 [8].SetActive (true);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					stick.enabled = false;
					prado2.SetActive (false);
					prado1.SetActive (false);
					tractortrally.SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
				}	
					else if (PlayerPrefs.GetInt ("LevelNumber2") == 10) {
					instructions [9].SetActive (true);
					levels2 [9].SetActive (true);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					tractortrally.transform.localPosition = new Vector3 (372.8f, 5.826416f, 144.8f);
					tractortrally.transform.localEulerAngles = new Vector3 (0, 0, 0);
					stick.enabled = false;
					prado2.SetActive (false);
					prado1.SetActive (false);
					tractortrally.SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
				}	
					else if (PlayerPrefs.GetInt ("LevelNumber2") == 11) {
					instructions [10].SetActive (true);
					levels2 [10].SetActive (true);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					stick.enabled = false;
					prado2.SetActive (false);
					prado1.SetActive (false);
					tractortrally.SetActive (true);
					extra [8].SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
				}	
					else if (PlayerPrefs.GetInt ("LevelNumber2") == 12) {
					instructions [11].SetActive (true);
					levels2 [11].SetActive (true);
					DummyObjects [0].SetActive (false);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					stick.enabled = false;
					prado1.SetActive (false);
					tractortrally.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
				}	
					else if (PlayerPrefs.GetInt ("LevelNumber2") == 13) {
					instructions [12].SetActive (true);
					levels2 [12].SetActive (true);
					DummyObjects [0].SetActive (false);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					stick.enabled = false;
					prado1.SetActive (false);
					tractortrally.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
				}	
					else if (PlayerPrefs.GetInt ("LevelNumber2") == 14) {
					instructions [13].SetActive (true);
					levels2 [13].SetActive (true);
					DummyObjects [1].SetActive (false);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					prado1.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
					stick.enabled = false;
					tractortrally.SetActive (false);
				}	
					else if (PlayerPrefs.GetInt ("LevelNumber2") == 15) {
					instructions [14].SetActive (true);
					levels2 [14].SetActive (true);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					stick.enabled = false;
					prado2.SetActive (false);
					prado1.SetActive (false);
					tractortrally.SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
				}	
					else if (PlayerPrefs.GetInt ("LevelNumber2") == 16) {
					instructions [15].SetActive (true);
					levels2 [15].SetActive (true);
					DummyObjects [3].SetActive (false);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
					prado1.SetActive (false);
					stick.enabled = false;
					tractortrally.SetActive (false);
				}	
					else if (PlayerPrefs.GetInt ("LevelNumber2") == 17) {
					instructions [16].SetActive (true);
					levels2 [16].SetActive (true);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					prado1.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
					stick.enabled = false;
					tractortrally.SetActive (false);
					DummyObjects [2].SetActive (false);
				}
					else if (PlayerPrefs.GetInt ("LevelNumber2") == 18) {
					// The instruction and level-root indices here (22 and 17) break the level - 1
					// pattern used by levels 2 to 17.
					instructions [22].SetActive (true);
					levels2 [17].SetActive (true);
					DummyObjects [3].SetActive (false);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
					prado1.SetActive (false);
					stick.enabled = false;
					tractortrally.SetActive (false);
				}	
					else if (PlayerPrefs.GetInt ("LevelNumber2") == 19) {
					instructions [18].SetActive (true);
					levels2 [19].SetActive (true);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					stick.enabled = false;
					prado2.SetActive (false);
					tractortrally.SetActive (false);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
				}	
					else if (PlayerPrefs.GetInt ("LevelNumber2") == 20) {
					instructions [19].SetActive (true);
					levels2 [20].SetActive (true);
					prado3.SetActive (true);
					prado3.transform.position = new Vector3 (-35.3f, -294.77f, -78f);
					prado3.transform.eulerAngles = new Vector3 (0, 87f, 0);
					stick.enabled = false;
					prado2.SetActive (false);
					prado1.SetActive (false);
					tractortrally.SetActive (true);
					RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
					extra [17].SetActive (true);
				}
					else if (PlayerPrefs.GetInt ("LevelNumber2") == 21) {
					instructions [20].SetActive (true);
					levels2 [21].SetActive (true);
					prado3.SetActive (true);
					stick.enabled = false;
					prado2.SetActive (false);
					prado1.SetActive (false);
					tractortrally.SetActive (true);
					tractortrally.transform.localPosition = new Vector3 (282.3f,5.8f,76.6f);
					prado3.transform.position = new Vector3 (227.3f,-294.7f,-20.2f);
					prado3.transform.eulerAngles = new Vector3 (0, 74f, 0);
					extra [17].SetActive (true);
				}
		}
				
        // FindWithTag returns null when no object has the "arrows" tag, and reading .transform
        // then throws, so the rest of Awake would not run. The scene needs such an object for
        // every story and level.
        Arro = GameObject.FindWithTag("arrows").transform;
		Instance.scor3.text = PlayerPrefs.GetInt ("score").ToString ();
		// From level 2 of story 2 on, this tail overrides the per-level choices. The camera
		// follows the first active object in the order prado3, tractortrally, prado1, prado2. The
		// behaviour is SemiArcade only when prado1 is active. For example, level 3 sets SemiArcade
		// above, but prado1 is off there, so it ends as Custom.
		if (PlayerPrefs.GetInt ("story") == 2 && PlayerPrefs.GetInt ("LevelNumber1") > 1) {
			if (prado3.activeInHierarchy) {
				thidpecam.SetActive (true);
				print ("thir cam");
			} else if (tractortrally.activeInHierarchy) {
				extra [16].SetActive (true);
				print ("trally cam");
			} else if (prado1.activeInHierarchy) {
				extra [14].SetActive (true);
				print ("prado1 cam");
			} else if (prado2.activeInHierarchy) {
				extra [15].SetActive (true);
				print ("prado2 cam");
			}

			if (prado1.activeInHierarchy) {
				RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
			} else {

				RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;

			}
		}


		// Story 1 applies the same override after level 1 but never chooses prado3. It hides
		// prado3 and thidpecam on every such level except level 5, which turns them back on
		// together with prado2.
		if (PlayerPrefs.GetInt ("story") == 1 && PlayerPrefs.GetInt ("LevelNumber") > 1) {
			if (tractortrally.activeInHierarchy) {
				extra [16].SetActive (true);
				print ("trally cam");
			} else if (prado1.activeInHierarchy) {
				extra [14].SetActive (true);
				print ("prado1 cam");
			} else if (prado2.activeInHierarchy) {
				extra [15].SetActive (true);
				print ("prado2 cam");
			}
			thidpecam.SetActive (false);
			prado3.SetActive (false);

			if(PlayerPrefs.GetInt ("LevelNumber") == 5)
			{
			
				thidpecam.SetActive (true);
				prado3.SetActive (true);
				prado2.SetActive (true);
				RccTouchCanvas.enabled = false;
				extra [136].SetActive (false);
			}

			if (prado1.activeInHierarchy) {
				RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
			} else {
				
				RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
				
			}
		
		}
		// Story 3 uses the same override as story 1 and has no level 5 exception. Levels that
		// place prado3 above still end with it hidden, and the tractor or prado camera is chosen
		// instead.
		if (PlayerPrefs.GetInt ("story") == 3 && PlayerPrefs.GetInt ("LevelNumber2") > 1) {
		
			if (tractortrally.activeInHierarchy) {
				extra [16].SetActive (true);
				print ("trally cam");
			} else if (prado1.activeInHierarchy) {
				extra [14].SetActive (true);
				print ("harvester cam");
			} else if (prado2.activeInHierarchy) {
				extra [15].SetActive (true);
				print ("tractor cam");
			}


			thidpecam.SetActive (false);
			prado3.SetActive (false);
			if (prado1.activeInHierarchy) {
				RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
			} else {
				
				RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
				
			}
		}

	}
	/// <summary>
	/// Shows the arrow's first child when the tractor is active, and also for story 2 levels 14 and
	/// 15 and story 3 levels 1 and 2. Only the tractor check tests Arro for null; the story checks
	/// use Arro directly, so they rely on Awake having found it.
	/// </summary>
	public void arrowexcep(){
				
        if(tractortrally.activeInHierarchy)
		{
			if (Arro != null) {
				Arro.GetChild (0).transform.gameObject.SetActive (true);

			}
		}

		if (PlayerPrefs.GetInt ("story") == 2) {
			if (PlayerPrefs.GetInt ("LevelNumber1") == 14 || PlayerPrefs.GetInt ("LevelNumber1") == 15) {
				Arro.GetChild (0).transform.gameObject.SetActive (true);
			} 
		}
	
		if (PlayerPrefs.GetInt ("story") == 3) {
			if (PlayerPrefs.GetInt ("LevelNumber2") == 1 || PlayerPrefs.GetInt ("LevelNumber2") == 2) {
				Arro.GetChild (0).transform.gameObject.SetActive (true);
			} 

		}
	}

	public void arrowss()
	{
					if (Arro != null) {
				
						Arro.GetChild (0).transform.gameObject.SetActive (true);
					}
	}

	/// <summary>
	/// Hides extra[3], extra[4] and extra[5].
	/// </summary>
	public void arrowof()
		{

				extra [3].SetActive (false);
				extra [4].SetActive (false);
				extra [5].SetActive (false);

	}

	/// <summary>
	/// Sets the skybox material's _Rotation to the seconds elapsed since startup, so the value
	/// keeps growing for the whole session.
	/// </summary>
	void Update()
	{


		RenderSettings.skybox.SetFloat("_Rotation", Time.time);
	}
	/// <summary>
	/// Assigned by dumyon when it finds an object named "glow"; glowoff reads it, so glowoff is
	/// valid only after that assignment.
	/// </summary>
	public GameObject glow;

	/// <summary>
	/// Undoes the glow setup from dumyon 5 seconds later. It hides children 0 to 2, shows child 3,
	/// gives touch control back and shows the camera of the active prado. The glow object needs at
	/// least four children.
	/// </summary>
	void glowoff()
	{
		glow.transform.GetChild (0).gameObject.SetActive (false);
		glow.transform.GetChild (1).gameObject.SetActive (false);
		glow.transform.GetChild (2).gameObject.SetActive (false);
		glow.transform.GetChild (3).gameObject.SetActive (true);
		RccTouchCanvas.enabled = true;
		if (prado1.activeInHierarchy) {
			extra [14].SetActive (true);
		}
		if (prado2.activeInHierarchy) {
			extra [15].SetActive (true);
		}
		}


	/// <summary>
	/// Runs the start of a level once the instructions are gone. On level 1 of any story it only
	/// hides extra[70]. On other levels it calls KillOrStartEngine on the first active object among
	/// tractortrally, prado1 and prado2. Story 2 also plays the glow sequence when an object named
	/// "glow" exists. Story 1 has extra handling for level 5 (prado3 on foot) and level 8 (all
	/// touch controls off).
	/// </summary>
	void dumyon(){
	
		extra [133].SetActive (false);

		Debug.Log ("dummmyyyy onnnnnnnnnnn");
		extra [63].SetActive (true);
		extra [64].SetActive (true);
		extra [65].SetActive (true);
		extra [69].SetActive (true);
				if (PlayerPrefs.GetInt ("story") == 2 && PlayerPrefs.GetInt ("LevelNumber1") == 2) {
					extra [46].SetActive (true);
				}
		extra [66].SetActive (false);
		extra [67].SetActive (false);
		extra [68].SetActive (false);
		// Touch control is enabled here for every story. Later steps in this method, and
		// instremove after it returns, may turn it off again.
		RccTouchCanvas.enabled = true;
		if (PlayerPrefs.GetInt ("story") == 2) {
			if (PlayerPrefs.GetInt ("LevelNumber1") == 1) {

				extra [70].SetActive (false);
					Debug.Log ("seatbelt onn");
			} 
			else {
				Debug.Log ("seatbelt off");
					if (tractortrally.activeInHierarchy) {
						tractortrally.GetComponent<RCC_CarControllerV3>().KillOrStartEngine ();
					} else if (prado1.activeInHierarchy) {
						prado1.GetComponent<RCC_CarControllerV3>().KillOrStartEngine ();
					
					} else if (prado2.activeInHierarchy) {
						prado2.GetComponent<RCC_CarControllerV3>().KillOrStartEngine ();
					}
			}
					Debug.Log ("glow");
				// GameObject.Find returns null when nothing is named "glow", so the whole glow
				// step, including its timer, is skipped. The prado cameras are hidden until
				// glowoff restores the one whose vehicle is active.
				if (GameObject.Find ("glow")) {
			extra [15].SetActive (false);
					extra [14].SetActive (false);
				
						glow = 	GameObject.Find ("glow");
					
					glow.transform.GetChild (0).gameObject.SetActive (true);
					glow.transform.GetChild (1).gameObject.SetActive (true);
					glow.transform.GetChild (2).gameObject.SetActive (true);
					glow.transform.GetChild (3).gameObject.SetActive (false);
					RccTouchCanvas.enabled = false;
					Invoke("glowoff",5);
				}

		}

		if (PlayerPrefs.GetInt ("story") == 3) {
			if (PlayerPrefs.GetInt ("LevelNumber2") == 1) {
				
				extra [70].SetActive (false);
				Debug.Log ("seatbelt onn");
			} 
			else {
				Debug.Log ("seatbelt off");
				if (tractortrally.activeInHierarchy) {
					tractortrally.GetComponent<RCC_CarControllerV3>().KillOrStartEngine ();
					Debug.Log ("tractortrally off");
				} else if (prado1.activeInHierarchy) {
					prado1.GetComponent<RCC_CarControllerV3>().KillOrStartEngine ();
					Debug.Log ("prado1 off");
				} else if (prado2.activeInHierarchy) {
					prado2.GetComponent<RCC_CarControllerV3>().KillOrStartEngine ();
					Debug.Log ("prado2 off");

				}
		
				
			}

		}

		if (PlayerPrefs.GetInt ("story") == 1) {
			if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
				
				extra [70].SetActive (false);
				Debug.Log ("seatbelt onn");
			} 
			else {
				Debug.Log ("seatbelt off");
					if (tractortrally.activeInHierarchy) {
						tractortrally.GetComponent<RCC_CarControllerV3>().KillOrStartEngine ();
					} else if (prado1.activeInHierarchy) {
						prado1.GetComponent<RCC_CarControllerV3>().KillOrStartEngine ();
					} else if (prado2.activeInHierarchy) {
						prado2.GetComponent<RCC_CarControllerV3>().KillOrStartEngine ();
					}


				if (PlayerPrefs.GetInt ("LevelNumber") == 5) {

					thidpecam.SetActive (true);
					prado3.SetActive (true);
					prado2.SetActive (true);
					RccTouchCanvas.enabled = false;
					extra [136].SetActive (false);
					extra [137].SetActive (false);
				}
				if (PlayerPrefs.GetInt ("LevelNumber") == 8) {

					mobile.enabled = false;
					stick.enabled = false;
					RccTouchCanvas.enabled = false;

				}
			}
		}

}



	/// <summary>
	/// Resumes play by hiding every instruction panel, setting Time.timeScale to 1 and turning on
	/// stick, mobile and extra[21]. The timescale reset also lets pending Invoke timers advance. It
	/// calls dumyon from level 2 on, whichever story is active. The story 2 checks for levels 11
	/// and 2 come after dumyon, so their control choices override the touch canvas that dumyon
	/// enabled.
	/// </summary>
	public void instremove(){
	
		for (int a =0; a<instructions.Length; a++) {
		
			instructions[a].SetActive(false);
		}
			mobile.enabled = true;
			Time.timeScale = 1;
			InstructionsDismissed= true;
			stick.enabled = true;
			extra[21].SetActive(true);
							if (PlayerPrefs.GetInt ("story") == 1 && PlayerPrefs.GetInt ("LevelNumber") >= 2) {
							
								dumyon ();
							}

							if (PlayerPrefs.GetInt ("story") == 2 && PlayerPrefs.GetInt ("LevelNumber1") >= 2) {
							
								dumyon ();
							}

							if (PlayerPrefs.GetInt ("story") == 3 && PlayerPrefs.GetInt ("LevelNumber2") >= 2) {
							
								dumyon ();
							}

							if (PlayerPrefs.GetInt ("story") == 2 && PlayerPrefs.GetInt ("LevelNumber1") == 11) {
								
								Instance.RccTouchCanvas.enabled = false;

							}
			
		if (PlayerPrefs.GetInt ("story") == 2 && PlayerPrefs.GetInt ("LevelNumber1") == 2) {
						
						// If prado3 is active on story 2 level 2, the stick is used; otherwise the
						// touch canvas is used.
						if (prado3.activeInHierarchy) {

							stick.enabled = true;
							RccTouchCanvas.enabled = false;
					} else {

							stick.enabled = false;
							RccTouchCanvas.enabled = true;
					}
			}
		
		}


	/// <summary>
	/// Sends a per-level quit event for stories 3 and 2 and then a total-play-time event in every
	/// case. Story 3 is reported under the "Story1" name and story 2 under "Story2". For example,
	/// story 2 at LevelNumber1 4 sends "Quit_Level_Story2_4". Story 1 sends no level event. The
	/// data keys contain a trailing space, exactly as written.
	/// </summary>
	void QuitAnalytics(int counter){
		

		if (PlayerPrefs.GetInt ("story") == 3) {
			
			string quitEvent="Quit_Level_Story1_"+PlayerPrefs.GetInt ("LevelNumber2");

			Dictionary<string, object> quitData = new Dictionary<string, object>();
			quitData.Add("Quit ", counter);

			Analytics.CustomEvent(quitEvent, quitData);
		}


		if (PlayerPrefs.GetInt ("story") == 2) {
			
			string quitEvent="Quit_Level_Story2_"+PlayerPrefs.GetInt ("LevelNumber1");

			Dictionary<string, object> quitData = new Dictionary<string, object>();
			quitData.Add("Quit ",  counter);

			Analytics.CustomEvent(quitEvent,  quitData);
		}

		string playedTimeEvent="User_Played_Time";

		Dictionary<string, object> playedTimeData = new Dictionary<string, object>();
		playedTimeData.Add("User_Played_Time ",  PlayerPrefs.GetFloat("user_time"));
		
		Analytics.CustomEvent(playedTimeEvent,  playedTimeData);
		Debug.Log ("quiteeeeeeeeeee");
	}

	/// <summary>
	/// Hides extra[95].
	/// </summary>
	public void earningoff(){
	
		extra[95].SetActive(false);
	}

	/// <summary>
	/// Adds this session's Time.time to the saved "user_time" before reporting, so the event
	/// includes the current session. For example, 120 saved seconds and a quit at 30 seconds store
	/// and send 150. The counter is incremented first, so the report never carries 0.
	/// </summary>
	void OnApplicationQuit() {

		counter_ana++;
		PlayerPrefs.SetFloat ("user_time", PlayerPrefs.GetFloat ("user_time")+Time.time);
		QuitAnalytics(counter_ana);
		Debug.Log ("  ending time   "+PlayerPrefs.GetFloat ("user_time"));
	}
}
