using UnityEngine;

public class ongame : MonoBehaviour
{
    public GameObject ZoneObject;
    // Start is called before the first frame update
    void Start()
    {
        // Hidden at start so that it shows only while the player is inside this trigger.
        ZoneObject.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag =="Player")
        {
            ZoneObject.SetActive(true);
        }
    }


    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag =="Player")
        {
            ZoneObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
