/*
 * Runs a two-stage pick-and-drop task near this trigger. While the player is inside, stage 0 shows
 * the pick button and stage 1 shows the drop button. pickbtn places the vehicle, starts the
 * animator, swaps cameras and freezes the cube; nine seconds later complted gives control back and
 * sets stage 1. OnDropClicked then plays the drop animation and calls win five seconds later.
 */
using UnityEngine;

public class treecut : MonoBehaviour
{
    public Animator pickupAnimator;
    public GameObject button,button1;
    public GameObject activeCamera;
    public GameObject secondaryCamera;
    public GameObject cube;
    public GameObject othepile;
    public GameObject scndarrow;
    public GameObject org;
    public Rigidbody cubeBody;
    /// <summary>
    /// Starts at 0, and only complted moves it to 1; the trigger handlers and Update branch on it.
    /// </summary>
    int stage;
    public GameObject cubehalo;
    public GameObject higlighter;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            if(stage==0)
            {
                button.SetActive(true);
            }
            if(stage==1)
            {
                button1.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Leaving the trigger hides only the button for the current stage.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            if (stage == 0)
            {
                button.SetActive(false);
            }
            if(stage==1)
            {
                button1.SetActive(false);
            }
        }
    }

    public void OnDropClicked()
    {
        
        manage.Instance.RccTouchCanvas.enabled = false;
        manage.Instance.prado2.transform.localPosition = new Vector3(39.9f, 6.01f, 245.51f);
        manage.Instance.prado2.transform.localEulerAngles = new Vector3(0, -90, 0);
        pickupAnimator.GetComponent<Animator>().enabled = true;
        pickupAnimator.SetBool("drop", true);
        activeCamera.SetActive(true);
        secondaryCamera.SetActive(false);
        cubeBody.constraints = RigidbodyConstraints.FreezePosition;
        button1.SetActive(false);
        cubehalo.SetActive(false);
        // Invoke finds the method by its name string, so renaming win or complted breaks these
        // timed calls without any error.
        Invoke("win", 5);
    }

    void win()
    {
        GamePoint.game.EndCanWin();
    }

    public void pickbtn()
    {
        manage.Instance.RccTouchCanvas.enabled = false;
        manage.Instance.prado2.transform.localPosition = new Vector3(66.1f, 6.01f, 244.67f);
        manage.Instance.prado2.transform.localEulerAngles = new Vector3(0, 0, 0);
        pickupAnimator.GetComponent<Animator>().enabled = true;
        activeCamera.SetActive(true);
        secondaryCamera.SetActive(false);
        // FreezePosition holds the cube still while the animation plays; complted releases it with
        // None.
        cubeBody.constraints = RigidbodyConstraints.FreezePosition;
        button.SetActive(false);
        higlighter.SetActive(false);
        Invoke("complted", 9);
        cube.transform.localPosition = new Vector3(9.7f,20.3f ,183.9f);
    }
    void complted()
    {
        manage.Instance.Arro.transform.GetChild(0).transform.gameObject.SetActive(false);
        manage.Instance.RccTouchCanvas.enabled = true;
        activeCamera.SetActive(false);
        secondaryCamera.SetActive(true);
        scndarrow.SetActive(true);
        cubeBody.constraints = RigidbodyConstraints.None;
        stage = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if(stage == 0)
        {
            // During stage 0, othepile is hidden every frame while org is active in the hierarchy.
            if(org.gameObject.activeInHierarchy)
            {
                othepile.SetActive(false);
            }
        }
    }
}
