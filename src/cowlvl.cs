/*
 * Plays the cow's drop animation when the player enters this trigger, then ends the level in two
 * timed stages. Two seconds after entry, on swaps manage extras and hides the first arrow child.
 * Two seconds after that, win calls EndCanWin, about four seconds after entry in total.
 */
using UnityEngine;

public class cowlvl : MonoBehaviour {


    public GameObject[] extra;
    public GameObject anim;
    public GameObject RccObject;
    public Animator cowAnimator;
   
    // Use this for initialization
    void Start () {
        // Start replaces any cowAnimator set in the inspector with the Animator on anim.
        cowAnimator = anim.GetComponent<Animator>();
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
           cowAnimator.SetBool("drop", true);
           Invoke("on",2);
            manage.Instance.RccTouchCanvas.enabled = false;
            manage.Instance.extra[31].SetActive(true);
        }
    }
    void on()
    {
        manage.Instance.extra[26].SetActive(false);
        manage.Instance.extra[29].SetActive(true);
        manage.Instance.Arro.GetChild(0).transform.gameObject.SetActive(false);
        Invoke("win",2f);
    }
    void win()
    {
        GamePoint.game.EndCanWin();
    }
    // Update is called once per frame
    void Update () {
	
	}
}
