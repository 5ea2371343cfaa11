/*
 * Each frame, when this object's Animator is active and its base layer is in the state "New
 * State", deactivates the can object.
 */
using UnityEngine;
using UnityEngine.UI;

public class black : MonoBehaviour
{
    public Image BlackoutImage;
    public GameObject can;

    void Start()
    {
        
    }

    void Update()
    {
        if (gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("New State") &&gameObject.GetComponent<Animator>().isActiveAndEnabled)
        {
            can.SetActive(false);
        }
    }
}
