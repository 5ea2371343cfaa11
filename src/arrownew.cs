/*
 * Cycles three arrows once per second, starting after one second: the active one is hidden and the
 * next shown, wrapping from third to first.
 */
using UnityEngine;

public class arrownew : MonoBehaviour
{

    public GameObject FirstArrow;
    public GameObject SecondArrow;
    public GameObject ThirdArrow;


    // Use this for initialization
    void Start()
    {
        InvokeRepeating("arrow", 1, 1);
    }

    void arrow()
    {
        // Checked in order, so if none is active nothing changes.
        if (FirstArrow.activeInHierarchy)
        {
            FirstArrow.SetActive(false);
            SecondArrow.SetActive(true);
        }
        else if (SecondArrow.activeInHierarchy)
        {
            SecondArrow.SetActive(false);
            ThirdArrow.SetActive(true);
        }
        else if (ThirdArrow.activeInHierarchy)
        {
            ThirdArrow.SetActive(false);
            FirstArrow.SetActive(true);
        }

    }
    // Update is called once per frame
    void Update()
    {

    }
}
