/*
 * Tracks whether this object is inside a collider tagged "Fire": entering sets back to true and
 * leaving sets it to false. Instance is assigned in Start, so it is null before then.
 */
using UnityEngine;

public class backbool : MonoBehaviour
{
    public bool back;
    public static backbool Instance;
    void Start()
    {
        Instance = this;
    }
    void OnTriggerEnter(Collider other)

    {

        if (other.gameObject.tag == "Fire")

        {
            back = true;

        }
    }
    void OnTriggerExit(Collider other)

    {

        if (other.gameObject.tag == "Fire")

        {

            back = false;

        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
