/*
 * Moves an on-foot player through a chain of tagged trigger zones. OnTriggerEnter hides the
 * touched zone and switches cameras, controls and scene objects held by the manage singleton. It
 * then calls blackfun and uses Invoke to schedule a follow-up method that restores control or ends
 * the level through GamePoint.game.EndCanWin. The shared cownumb counter picks which branch runs,
 * so a zone type acts differently on its first and later visits. ResetScene puts the player back
 * into a vehicle chosen from PlayerPrefs or from which manage vehicle is active, then deactivates
 * this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class person_controler : MonoBehaviour
{
	/// <summary>
	/// Vehicles and cameras that ResetScene turns on in pairs; for example LevelNumber 8 uses
	/// harvester with rccccam1.
	/// </summary>
	public GameObject rccccam1;
	public GameObject rcccam2;
	public GameObject rcccam3;
	public GameObject harvester;
	public GameObject truck;
	public GameObject trucktrally;
	/// <summary>
	/// rcccan is hidden in Start and enabled again by every branch of ResetScene that activates a
	/// vehicle or camera.
	/// </summary>
	public Canvas rcccan;
	public Canvas stick;

	/// <summary>
	/// Shown while the player stands inside a RIDE trigger, and hidden on exit and on reset.
	/// </summary>
	public GameObject ride;
	public GameObject dummyperson1;
	public GameObject dummyperson2;
	public GameObject dummyperson3;
	public GameObject arrow1;
	public GameObject arrow2;
	public GameObject arrow3;
	public GameObject UnusedSlot1;
	public GameObject UnusedSlot2;
	public GameObject UnusedSlot3;
	public GameObject UnusedSlot4;
	public GameObject UnusedSlot5;
	public GameObject UnusedSlot6;
	public GameObject UnusedSlot7;
	public GameObject UnusedSlot8;
	public GameObject UnusedSlot9;
	/// <summary>
	/// All three are hidden by ResetScene.
	/// </summary>
	public GameObject cube1;
	public GameObject cube2;
	public GameObject ProgressCube3;
	/// <summary>
	/// Set in Start from the droparrow object; if none exists it keeps the inspector value, which
	/// may be null, hence the null checks.
	/// </summary>
	public Transform Arro;
	/// <summary>
	/// Counts steps taken; branches test it against 1 or 2 and increment it, and the second pickcow
	/// visit resets it to 0.
	/// </summary>
	public  int cownumb;

	/// <summary>
	/// Hides the vehicle canvas, the ride prompt and the drop arrow children while the player is on
	/// foot.
	/// </summary>
	void Start ()
	{

		rcccan.enabled=false;
		ride.SetActive (false);

		if(GameObject.Find("droparrow")!=null)
		{
			Arro=GameObject.Find("droparrow").transform;
		}


		if(Arro!=null)
		{
			// Only child counts of 1 or 2 are handled; with any other count no child is hidden.
			if (Arro.childCount == 2) {
				Arro.GetChild (0).transform.gameObject.SetActive (false);
				Arro.GetChild (1).transform.gameObject.SetActive (false);
			}
			if(Arro.childCount==1)
			{
				Arro.GetChild (0).transform.gameObject.SetActive (false);
			}
		}
			
			
	}
	/// <summary>
	/// Runs 12 seconds after the milking trigger. It re-enables the stick, camera and prado3,
	/// places prado3 at a fixed point facing 175 degrees and swaps extra 88/89 and 72/73.
	/// </summary>
	void cow()
	{
		manage.Instance.stick.enabled = true;

		manage.Instance.prado3.SetActive (true);
		manage.Instance.thidpecam.SetActive (true);
		manage.Instance.prado3.transform.position = new Vector3 (176.36f, -292.77f, 159.1f);
		manage.Instance.prado3.transform.eulerAngles = new Vector3 (0, 175, 0);

		manage.Instance.extra[89].SetActive (false);
		manage.Instance.extra[88].SetActive (true);

		manage.Instance.extra [72].SetActive (false);
		manage.Instance.extra [73].SetActive (true);
		Debug.Log ("cowwwwwww");
		// Uses manage.Instance.Arro, not this component's Arro, so that object needs at least
		// three children.
		manage.Instance.Arro.GetChild (2).transform.gameObject.SetActive (true);
		manage.Instance.blackfun ();


	}
	/// <summary>
	/// Runs 14 seconds after the milking1 trigger and only ends the level.
	/// </summary>
	void cow1()
	{
		GamePoint.game.EndCanWin ();
	}
	/// <summary>
	/// Runs 7 or 8 seconds after an injection trigger, when cownumb has already been incremented.
	/// After the first visit (cownumb 1) it only restores control; after the second (cownumb 2) it
	/// also ends the level.
	/// </summary>
	void injecti()
	{

		manage.Instance.thidpecam.SetActive (true);
		manage.Instance.prado3.SetActive (true);
		manage.Instance.stick.enabled = true;

		manage.Instance.extra [92].SetActive (false);
	

		manage.Instance.extra[93].SetActive (false);
		manage.Instance.Arro.GetChild (2).transform.gameObject.SetActive (true);

		if (cownumb >= 2) 
		{
			GamePoint.game.EndCanWin ();
		}

	
	}
	/// <summary>
	/// Runs 15 or 18 seconds after a bath trigger. At cownumb 2 or more it only ends the level and
	/// leaves the camera and stick off. Otherwise it restores prado3 at the fixed point and hides
	/// extra 100 to 102.
	/// </summary>
	void bath()
	{
		if (cownumb >= 2) 
		{
			GamePoint.game.EndCanWin ();
		}
		else
		{
			manage.Instance.thidpecam.SetActive (true);
			manage.Instance.prado3.SetActive (true);
			manage.Instance.stick.enabled = true;
			manage.Instance.prado3.transform.position=new Vector3(176.36f,-292.77f,159.1f);
			manage.Instance.prado3.transform.eulerAngles=new Vector3(0,175,0);
			manage.Instance.extra [72].SetActive (false);
			manage.Instance.extra [73].SetActive (true);

			manage.Instance.extra [100].SetActive (false);
			manage.Instance.extra [101].SetActive (false);
			manage.Instance.extra [102].SetActive (false);
			manage.Instance.Arro.GetChild (2).transform.gameObject.SetActive (true);

			manage.Instance.blackfun ();

		}
	}
	/// <summary>
	/// Each tag check is independent, so every matching block runs. Most branches deactivate the
	/// touched zone so it cannot fire again. They turn off the stick, camera and prado3, call
	/// blackfun, and leave an Invoke'd method to restore them.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "waterfield")
		{
			manage.Instance.extra [135].SetActive (true);
			other.gameObject.SetActive (false);
		}
		if (other.gameObject.tag == "injection")
		{
			// Later visit: an 8 second delay, and arrow child 2 is hidden. The first visit below
			// uses 7 seconds and hides child 1. cownumb goes 0 to 1 there and 1 to 2 here.
			if (cownumb >= 1) 
			{
				other.gameObject.SetActive (false);
				Invoke ("injecti", 8f);
				manage.Instance.blackfun ();
				Debug.Log ("injection1");
				manage.Instance.stick.enabled = false;

				manage.Instance.Arro.GetChild (2).transform.gameObject.SetActive (false);
				manage.Instance.extra [93].SetActive (true);
				manage.Instance.thidpecam.SetActive (false);

				manage.Instance.prado3.SetActive (false);
				cownumb++;
			

			}
			else
			{
				Invoke ("injecti", 7f);
				other.gameObject.SetActive (false);

				cownumb++;
				manage.Instance.blackfun ();
				Debug.Log ("injection");
				manage.Instance.stick.enabled = false;

				manage.Instance.Arro.GetChild (1).transform.gameObject.SetActive (false);
				manage.Instance.extra [92].SetActive (true);
				manage.Instance.thidpecam.SetActive (false);

				manage.Instance.prado3.SetActive (false);
			}


		}
		if (other.gameObject.tag == "bath")
		{
			// Same two-stage pattern as injection. The first visit (cownumb 0) waits 15 seconds
			// and shows extra 101; a later one waits 18 seconds and shows extra 102. Both show
			// extra 100.
			if (cownumb >= 1) 
			{
				other.gameObject.SetActive (false);
				Invoke ("bath", 18f);
				manage.Instance.blackfun ();
				Debug.Log ("injection1");
				manage.Instance.stick.enabled = false;

				manage.Instance.Arro.GetChild (2).transform.gameObject.SetActive (false);
				manage.Instance.extra [102].SetActive (true);
				manage.Instance.extra [100].SetActive (true);
				manage.Instance.thidpecam.SetActive (false);

				manage.Instance.prado3.SetActive (false);
				cownumb++;


			}
			else
			{
				Invoke ("bath", 15f);
				other.gameObject.SetActive (false);

				cownumb++;
				manage.Instance.blackfun ();
				Debug.Log ("bath");
				manage.Instance.stick.enabled = false;

				manage.Instance.Arro.GetChild (1).transform.gameObject.SetActive (false);
				manage.Instance.extra [101].SetActive (true);
				manage.Instance.extra [100].SetActive (true);
				manage.Instance.thidpecam.SetActive (false);

				manage.Instance.prado3.SetActive (false);
			}


		}

		// RIDE only shows the prompt while the player is inside, while ride1 deactivates its
		// trigger.
		if (other.gameObject.tag == "RIDE")
		{
			ride.SetActive (true);
		}
		if (other.gameObject.tag == "ride1")
		{
			other.gameObject.SetActive (false);

		}
		// With cownumb 0, prado3 is moved to a second point facing -90 degrees and arrow child 3
		// replaces child 2. On a later visit child 3 is hidden and the level ends at once.
		if (other.gameObject.tag == "endcube")
		{
			if (cownumb >= 1) 
			{
				other.gameObject.SetActive (false);
				manage.Instance.stick.enabled = false;
				other.gameObject.SetActive (false);
				manage.Instance.Arro.GetChild (3).transform.gameObject.SetActive (false);

				GamePoint.game.EndCanWin ();
			}
			else
			{
				other.gameObject.SetActive (false);
				manage.Instance.Arro.GetChild (2).transform.gameObject.SetActive (false);
				manage.Instance.Arro.GetChild (3).transform.gameObject.SetActive (true);

				manage.Instance.extra [71].SetActive (true);

				manage.Instance.prado3.transform.position = new Vector3 (184.8f, -292.9f, 193.1f);
				manage.Instance.prado3.transform.eulerAngles = new Vector3 (0, -90, 0);

				cownumb++;
				manage.Instance.extra [72].SetActive (false);
				manage.Instance.extra [73].SetActive (true);
				manage.Instance.extra [74].SetActive (false);

				manage.Instance.blackfun ();

				manage.Instance.extra [73].SetActive (true);

			}



		}

		// Schedules cow after 12 seconds. prado3 is hidden at the endcube point, and cow later
		// moves it to the first fixed point.
		if (other.gameObject.tag == "milking")
		{
			Invoke ("cow",12);
			other.gameObject.SetActive (false);
			manage.Instance.thidpecam.SetActive (false);
			manage.Instance.prado3.SetActive (false);
			manage.Instance.prado3.transform.position=new Vector3(184.8f,-292.9f,193.1f);
			manage.Instance.prado3.transform.eulerAngles=new Vector3(0,-90,0);
			manage.Instance.extra [88].SetActive (false);
			manage.Instance.extra [89].SetActive (true);

			manage.Instance.blackfun ();


			Debug.Log ("cow1");
			manage.Instance.stick.enabled = false;

			manage.Instance.Arro.GetChild (1).transform.gameObject.SetActive (false);

		}
		// No method here restores control; cow1 ends the level 14 seconds later.
		if (other.gameObject.tag == "milking1")
		{
			other.gameObject.SetActive (false);

		
			manage.Instance.extra [90].SetActive (true);
			other.gameObject.SetActive (false);
			manage.Instance.thidpecam.SetActive (false);
			manage.Instance.prado3.SetActive (false);
			manage.Instance.extra [88].SetActive (false);

			manage.Instance.blackfun ();

			Debug.Log ("cow1");
			manage.Instance.stick.enabled = false;

			Invoke ("cow1", 14);

		}

			// The first touch (cownumb 0) only counts and moves prado3 to a new start point. The
			// second switches to tractortrally with its touch canvas and moves the arrow from
			// child 0 to child 1. It resets cownumb and calls KillOrStartEngine on the tractor.
			if (other.gameObject.tag == "pickcow") 
			{

			Debug.Log ("cowwww ........" + cownumb);
		

			if (cownumb >= 1) 
				{
					other.gameObject.SetActive (false);
					manage.Instance.stick.enabled = false;
					manage.Instance.thidpecam.SetActive (false);
					manage.Instance.prado3.SetActive (false);
					manage.Instance.tractortrally.SetActive (true);
				manage.Instance.extra[16].SetActive(true);
				manage.Instance.RccTouchCanvas.enabled = true;
					manage.Instance.Arro.GetChild (0).transform.gameObject.SetActive (false);
					manage.Instance.Arro.GetChild (1).transform.gameObject.SetActive (true);
				manage.Instance.extra [72].SetActive (false);
				manage.Instance.extra [73].SetActive (false);


				manage.Instance.blackfun ();

				// Back at 0, the injection, bath and endcube branches take their first-visit paths
				// again.
				cownumb = 0;
				manage.Instance.tractortrally.GetComponent<RCC_CarControllerV3>().KillOrStartEngine();

			}
			else
			{
					cownumb++;


				manage.Instance.blackfun ();
				manage.Instance.prado3.SetActive (true);
				manage.Instance.extra[61].SetActive(true);
				manage.Instance.prado3.transform.position = new Vector3 (-120.9494f,-295.0371f,263.4295f);
				manage.Instance.prado3.transform.eulerAngles = new Vector3 (0, 84, 0);
				manage.Instance.extra[62].SetActive(false);
				manage.Instance.extra [72].SetActive (false);
				manage.Instance.extra [73].SetActive (true);
				}


			}
	}
	/// <summary>
	/// Hides prado3 and the camera, enables ThirdAnimator and disables the stick; after 15 seconds
	/// waterback hands control to prado2.
	/// </summary>
	public void waterfield()
	{
		manage.Instance.prado3.SetActive (false);
		manage.Instance.thidpecam.SetActive (false);
		manage.Instance.extra [134].SetActive (true);
		manage.Instance.extra [135].SetActive (false);
		manage.Instance.ThirdAnimator.enabled = true;
		manage.Instance.stick.enabled = false;
		Invoke ("waterback", 15);
	}
	/// <summary>
	/// Ends the water sequence by activating prado2 with its touch canvas and moving the arrow from
	/// child 0 to child 1.
	/// </summary>
	void waterback()
	{
		manage.Instance.extra [134].SetActive (false);

		manage.Instance.prado2.SetActive (true);
		manage.Instance.prado2.SetActive (true);
		manage.Instance.RccTouchCanvas.enabled = true;
		manage.Instance.Arro.GetChild (0).transform.gameObject.SetActive (false);
		manage.Instance.Arro.GetChild (1).transform.gameObject.SetActive (true);
		manage.Instance.extra [15].SetActive (true);

	}
	/// <summary>
	/// Undoes the enter-only effects of the waterfield and RIDE zones.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "waterfield")
		{
			manage.Instance.extra [135].SetActive (false);
		}
		if (other.gameObject.tag == "RIDE")
		{
			ride.SetActive (false);
		}
	}
	/// <summary>
	/// Leaves on-foot mode. It restores the drop arrow, resets the on-foot props, activates a
	/// vehicle and camera, then hides the third-person camera and this object.
	/// </summary>
	public void ResetScene()
	{
		manage.Instance.extra [117].SetActive (false);
		manage.Instance.extra [118].SetActive (false);

		manage.Instance.extra [128].SetActive (false);
		manage.Instance.extra [129].SetActive (false);

		manage.Instance.arrowexcep ();
		// Uses the Arro found in Start; like Start, it only handles one or two children.
		if(Arro!=null)
		{
		 if (Arro.childCount == 2) 
			{
			Arro.GetChild (0).transform.gameObject.SetActive (true);
			Arro.GetChild (1).transform.gameObject.SetActive (true);
			}
		 if(Arro.childCount==1)
			{
				Debug.Log ("1 count");
			Arro.GetChild (0).transform.gameObject.SetActive (true);
			}
		}

		stick.enabled = false;
		ride.SetActive (false);
		dummyperson1.SetActive (true);
		dummyperson2.SetActive (true);
		dummyperson3.SetActive (true);
		// The three arrows are shown only when a droparrow object exists.
		if(GameObject.Find("droparrow")==null)
		{
		arrow1.SetActive (false);
		arrow2.SetActive (false);
		arrow3.SetActive (false);
		}
		else
		{
		arrow1.SetActive (true);
		arrow2.SetActive (true);
		arrow3.SetActive (true);
		}
		cube1.SetActive (false);
		cube2.SetActive (false);
		ProgressCube3.SetActive (false);
		// For story 1 LevelNumber picks the vehicle: 2 and 10 use trucktrally with rcccam3, 8 uses
		// harvester with rccccam1, and 1 uses rcccam2 alone. 3 to 7 and 9 use truck with rcccam2.
		// Any other level enables nothing.
		if(PlayerPrefs.GetInt("story")==1)
		{
		if (PlayerPrefs.GetInt ("LevelNumber") == 1) 
		{
			rcccam2.SetActive (true);
			rcccan.enabled = true;
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 3) 
		{
			truck.SetActive (true);
			rcccam2.SetActive (true);
			rcccan.enabled = true;

		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 2) 
		{
			trucktrally.SetActive (true);
			rcccam3.SetActive (true);
			rcccan.enabled = true;
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 4) 
		{
			truck.SetActive (true);
			rcccam2.SetActive (true);
			rcccan.enabled = true;
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 5) 
		{
			truck.SetActive (true);
			rcccam2.SetActive (true);
			rcccan.enabled = true;
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 6) 
		{
			truck.SetActive (true);
			rcccam2.SetActive (true);
			rcccan.enabled = true;
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 7) 
		{
			truck.SetActive (true);
			rcccam2.SetActive (true);
			rcccan.enabled = true;
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 8) 
		{
			harvester.SetActive (true);
			rccccam1.SetActive (true);
			rcccan.enabled = true;
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 9) 
		{
			truck.SetActive (true);
			rcccam2.SetActive (true);
			rcccan.enabled = true;
		}
		else if (PlayerPrefs.GetInt ("LevelNumber") == 10) 
		{
			trucktrally.SetActive (true);
			rcccam3.SetActive (true);
			rcccan.enabled = true;
		}
		}
		// Stories 2 and 3 follow whichever manage vehicle is active, checked in the order
		// tractortrally, prado2, prado1, where the first active one wins. A LevelNumber1 of 13 or
		// more hides the arrows again.
		if(PlayerPrefs.GetInt("story")==2)
		{

			if(manage.Instance.tractortrally.activeInHierarchy)
			{
				trucktrally.SetActive (true);
				rcccam3.SetActive (true);
				rcccan.enabled = true;
			}
			else if (manage.Instance.prado2.activeInHierarchy)
			{
				truck.SetActive (true);
				rcccam2.SetActive (true);
				rcccan.enabled = true;

			}
			else if(manage.Instance.prado1.activeInHierarchy)
			{
				harvester.SetActive (true);
				rccccam1.SetActive (true);
				rcccan.enabled = true;

			}

			if(PlayerPrefs.GetInt("LevelNumber1")>=13)
			{
				arrow1.SetActive (false);
				arrow2.SetActive (false);
				arrow3.SetActive (false);
			}

		}
		if(PlayerPrefs.GetInt("story")==3)
		{
			if(manage.Instance.tractortrally.activeInHierarchy)
			{
				trucktrally.SetActive (true);
				rcccam3.SetActive (true);
				rcccan.enabled = true;
			}
			else if (manage.Instance.prado2.activeInHierarchy)
			{
				truck.SetActive (true);
				rcccam2.SetActive (true);
				rcccan.enabled = true;

			}
			else if(manage.Instance.prado1.activeInHierarchy)
			{
				harvester.SetActive (true);
				rccccam1.SetActive (true);
				rcccan.enabled = true;

			}

			if(PlayerPrefs.GetInt("LevelNumber1")>=13)
			{
				arrow1.SetActive (false);
				arrow2.SetActive (false);
				arrow3.SetActive (false);
			}

		}
		manage.Instance.thidpecam.SetActive(false);
		// Deactivated last, after the vehicle and canvas are ready.
		gameObject.SetActive (false);

	}
	void Update ()
	{

	}
}
