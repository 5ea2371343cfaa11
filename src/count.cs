/*
 * Counts crop colliders passing through this trigger and ends the level when the counts match a
 * rule that depends on the story and level stored in PlayerPrefs. countt goes up when a "weat" or
 * "rotedcrop" collider enters. orgcou goes up when a "weat" collider exits, and each such exit
 * checks the win condition. ploughactive starts the ploughing animations held by this object and
 * by manage.Instance.
 */
using UnityEngine;

public class count : MonoBehaviour {

	public  float countt;
	public float orgcou;
	public static count countman;
	public bool plou;
	public bool plou1;
    public GameObject anim;
    public GameObject SecondAnimObject;
	void Awake(){
		countman = this;
	}
	public void ploughing(){
		plou = true;
		Debug.Log("true");
    }
    /// <summary>
    /// Requires manage.Instance.extra to hold entries 9 to 12.
    /// </summary>
    public void ploughactive()
    {
        plou = true;
        plou1 = true;
        ploughing();
        anim.GetComponent<Animator>().enabled=true;
        SecondAnimObject.GetComponent<Animator>().enabled = true;
        manage.Instance.extra[9].GetComponent<Animator>().enabled = true;
        manage.Instance.extra[10].GetComponent<Animator>().enabled = true;
        manage.Instance.extra[12].GetComponent<Animator>().enabled = true;
        manage.Instance.extra[11].SetActive(true);
        plou = true;
    }
	/// <summary>
	/// rotedcrop colliders raise countt but never raise orgcou, so each one widens the gap the win
	/// checks compare against.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag =="weat"){
			countt++;
		}
		if(other.gameObject.tag =="rotedcrop"){
			countt++;
		}
	}
	void OnTriggerExit(Collider other){
		if(other.gameObject.tag =="weat"){
			orgcou++;
			if (PlayerPrefs.GetInt("story")==1)
			{
				if (PlayerPrefs.GetInt ("LevelNumber") == 3 || PlayerPrefs.GetInt ("LevelNumber") == 6 || PlayerPrefs.GetInt ("LevelNumber") == 1){
                  // Example for story 1, level 3: after four entries countt is 4, and the third
                  // weat exit makes orgcou 3, which equals countt - 1 and wins. The test is an
                  // equality, so it fires only on the exit where the numbers match exactly.
                  if (orgcou == countt - 1)
                {
                   
					if (PlayerPrefs.GetInt ("LevelNumber") == 6 || PlayerPrefs.GetInt ("LevelNumber") == 7) {
						Debug.Log ("win");
						GamePoint.game.EndCanWin ();
						sliderscript.sl.sl12 = true;

					} else {
						Debug.Log ("win");
						GamePoint.game.EndCanWin ();
						sliderscript.sl.sl12 = true;
					}
				}
				}
				else 
					if (orgcou ==	countt - 5) {
						// Story 1 levels other than 1, 3 and 6 need orgcou to reach countt - 5.
						Debug.Log ("win");
						GamePoint.game.EndCanWin ();
					sliderscript.sl.sl12 = true;
				}
			}
			if (PlayerPrefs.GetInt("story")==2)
			{
				if (PlayerPrefs.GetInt ("LevelNumber") == 3)
                {
					if (orgcou == countt - 1) {
						Debug.Log ("win");
						GamePoint.game.EndCanWin ();
					sliderscript.sl.sl12 = true;
					}
				}
         else
					if (PlayerPrefs.GetInt ("LevelNumber1") == 5) {
					// This branch reads LevelNumber1 instead of LevelNumber. It hides the touch
					// canvas, swaps extra objects 16, 76 and 77, and calls EndCanWin through winn
					// five seconds later.
					if (orgcou == countt - 1) {
						Debug.Log ("win");
                            sliderscript.sl.sl12 = true;
                            manage.Instance.RccTouchCanvas.enabled = false;
                        manage.Instance.extra[16].SetActive(false);
                        manage.Instance.extra[76].SetActive(true);
                        manage.Instance.extra[77].SetActive(false);
                        Invoke("winn",5f);
					}
				}
                
				else
                    {
					if (orgcou == countt-1) {
						Debug.Log ("win");
						GamePoint.game.EndCanWin ();
						sliderscript.sl.sl12 = true;
					}
				}
			}
			if (PlayerPrefs.GetInt("story")==3)
			{
			

				// Story 3 needs every counted entry to be matched by a weat exit.
				if (orgcou == countt) {
					Debug.Log ("win");
					GamePoint.game.EndCanWin ();
				}
			}
		}
	}

    private void winn()
    {
        GamePoint.game.EndCanWin();
    }

	// Update is called once per frame
	 void Update () {
	}
}
