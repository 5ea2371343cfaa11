/*
 * Plays a wheat-fall sequence when the player enters: the falling effect shows, the truck's
 * position is frozen, and three seconds later leave releases the truck, hides this trigger and
 * shows finalcube.
 */
using UnityEngine;

public class wheatfall : MonoBehaviour
{
    public GameObject wheatfalling;
    public GameObject wheat;
    public GameObject truck;
    public GameObject finalcube;

    void Start()
    {
        wheat.SetActive(false);

    }



    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            wheatfalling.SetActive(true);
            wheat.SetActive(true);
            wheat.GetComponent<Animator>().enabled = true;
            // Only position is frozen, so the truck can still rotate.
            truck.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
            Invoke("leave", 3);
        }
    }
    void leave()
    {
        truck.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        wheatfalling.SetActive(false);
        gameObject.SetActive(false);
        finalcube.SetActive(true);
    }

    /// <summary>
    /// Leaving early stops the effect but does not cancel the pending leave call.
    /// </summary>
    void OnTriggerExit(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            wheatfalling.SetActive(false);
            wheat.GetComponent<Animator>().enabled = false;
        }
    }






    // Update is called once per frame
    void Update()
    {

    }
}
