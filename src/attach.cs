/*
 * Turns a vehicle trigger zone into an attach station. Entering a collider with a known tag shows
 * that attachment's button, and leaving hides it. Each button handler hides the tagged world
 * object, switches on the matching part on the vehicle, deactivates this object and sets
 * GamePoint.game.harvester1. The trally handler also swaps models through manage.Instance and
 * calls the car controller. Other scripts reach this component through Instance, which is set in
 * Awake.
 */
using UnityEngine;

public class attach : MonoBehaviour

{
    public GameObject trally, harvestor;
    public GameObject part1, part2, part3, part4, part5, part6, part7, part8, part11, part22, part33, part44, part55, part66, part77, part88, part111, part222, part333, part444, part555, part666, part777, part888, TestAttachButton, HallAttachButton, SeedAttachButton, WaterMachineAttachButton, ChemicalAttachButton, PloughAttachButton, ForkAttachButton, TrallyAttachButton;
    public GameObject[] extr;
    /// <summary>
    /// Every Awake overwrites this, so it refers to the last attach component to wake. It stays set
    /// after this object is deactivated.
    /// </summary>
    public static attach Instance;
    /// <summary>
    /// Only plough12 sets this, and it sets it to true. Nothing here clears it.
    /// </summary>
    public bool ploughbool;
    public bool forking;
    public RCC_CarControllerV3 carControllers;
    private void Awake()
    {
        Instance = this;
    }

    public void starttrally()
    {
        carControllers.KillOrStartEngine();
    }

    /// <summary>
    /// Hides the button for the tag that left. Tags not listed are ignored, and a collider matches
    /// at most one branch because it has a single tag.
    /// </summary>
    void OnTriggerExit(Collider other)

    {
        if (other.gameObject.tag == "test")

        {

            TestAttachButton.SetActive(false);

        }
        if (other.gameObject.tag == "hall")

        {

            HallAttachButton.SetActive(false);

        }

        if (other.gameObject.tag == "seed")

        {

            SeedAttachButton.SetActive(false);

        }
        else if (other.gameObject.tag == "watermachine")

        {

            WaterMachineAttachButton.SetActive(false);

            Debug.Log("trigger");

        }
        else if (other.gameObject.tag == "chemical")

        {

            ChemicalAttachButton.SetActive(false);

            Debug.Log("trigger");

        }
        else if (other.gameObject.tag == "plough")

        {

            PloughAttachButton.SetActive(false);

            Debug.Log("trigger");

        }
        else if (other.gameObject.tag == "fork")

        {

            ForkAttachButton.SetActive(false);



        }
        else if (other.gameObject.tag == "trally")

        {

            TrallyAttachButton.SetActive(false);

        }
    }
    /// <summary>
    /// Needs an active object tagged "fork", because FindGameObjectWithTag returns null when none
    /// is active and the SetActive call on it would then throw.
    /// </summary>
    public void ActivateForkAttachment()

    {

        GameObject.FindGameObjectWithTag("fork").SetActive(false);

        part7.SetActive(true);

        // Deactivating this object ends its trigger callbacks, so it no longer shows or hides
        // buttons. The remaining lines of this method still run.
        this.gameObject.SetActive(false);

        GamePoint.game.harvester1 = true;

        ForkAttachButton.SetActive(false);

    }
    public void plough12()

    {

        GameObject.FindGameObjectWithTag("plough").SetActive(false);

        // The plough part is the second element of extr, so extr must hold at least two entries.
        extr[1].gameObject.SetActive(true);

        this.gameObject.SetActive(false);

        GamePoint.game.harvester1 = true;

        PloughAttachButton.SetActive(false);

        ploughbool = true;
    }

    /// <summary>
    /// Unlike the other handlers, this one hides no attach button. It turns off part11 and part111
    /// before it shows part1.
    /// </summary>
    public void hartub12()
    {

        GameObject.FindGameObjectWithTag("hartub").SetActive(false);

        part11.gameObject.SetActive(false);

        part111.gameObject.SetActive(false);
        part1.SetActive(true);

        this.gameObject.SetActive(false);

        GamePoint.game.harvester1 = true;
    }
    public void trally12()
    {
        part22.SetActive(false);

        part222.SetActive(false);

        part2.SetActive(true);

        this.gameObject.SetActive(false);

        GamePoint.game.harvester1 = true;

    }
    public void hall12()

    {

        GameObject.FindGameObjectWithTag("hall").SetActive(false);

        part3.SetActive(true);

        HallAttachButton.SetActive(false);

        this.gameObject.SetActive(false);

        GamePoint.game.harvester1 = true;

    }
    public void seed12()

    {


        GameObject.FindGameObjectWithTag("seed").SetActive(false);


        part44.SetActive(false);

        part444.SetActive(false);

        part4.SetActive(true);

        SeedAttachButton.SetActive(false);

        this.gameObject.SetActive(false);

        GamePoint.game.harvester1 = true;

    }
    public void watermachine12()

    {



        GameObject.FindGameObjectWithTag("watermachine").SetActive(false);

        part5.SetActive(true);

        WaterMachineAttachButton.SetActive(false);

        this.gameObject.SetActive(false);

        GamePoint.game.harvester1 = true;

    }
    public void chemical12()

    {

        GameObject.FindGameObjectWithTag("chemical").SetActive(false);

        part6.SetActive(true);

        ChemicalAttachButton.SetActive(false);

        this.gameObject.SetActive(false);

        GamePoint.game.harvester1 = true;

    }
    /// <summary>
    /// Hides the first active object tagged "test" and the trally button. It then swaps prado2 for
    /// tractortrally and extra[15] for extra[16] on manage.Instance, which needs at least 17
    /// entries in extra.
    /// </summary>
    public void trallyattach()
    {
        GameObject.FindGameObjectWithTag("test").SetActive(false);
        TrallyAttachButton.SetActive(false);
        this.gameObject.SetActive(false);
        GamePoint.game.harvester1 = true;

        manage.Instance.prado2.SetActive(false);
        manage.Instance.tractortrally.SetActive(true);
        manage.Instance.extra[15].SetActive(false);
        manage.Instance.extra[16].SetActive(true);
        // Runs last, after the tractor model is active, and passes control to the car controller's
        // KillOrStartEngine.
        starttrally();
    }
    /// <summary>
    /// Shows the button for the entering tag. Only the first matching branch applies, and colliders
    /// with other tags change nothing.
    /// </summary>
    void OnTriggerEnter(Collider other)

    {

        if (other.gameObject.tag == "test")

        {

            TestAttachButton.SetActive(true);

        }
        else if (other.gameObject.tag == "hall")

        {

            HallAttachButton.SetActive(true);

        }

        else if (other.gameObject.tag == "seed")

        {

            SeedAttachButton.SetActive(true);

        }
        else if (other.gameObject.tag == "watermachine")

        {

            WaterMachineAttachButton.SetActive(true);

        }

        else if (other.gameObject.tag == "chemical")

        {

            ChemicalAttachButton.SetActive(true);

        }
        else if (other.gameObject.tag == "plough")

        {

            PloughAttachButton.SetActive(true);

        }
        else if (other.gameObject.tag == "fork")

        {

            ForkAttachButton.SetActive(true);



        }
        else if (other.gameObject.tag == "trally")

        {

            TrallyAttachButton.SetActive(true);

        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
