using UnityEngine;
using UnityEngine.UI;

public class nextcubeon : MonoBehaviour
{
    public GameObject one;
    public GameObject two;

    // Start is called before the first frame update
    void Start()
    {
        // After five seconds, polls every second until one is inactive, then shows two and stops.
        InvokeRepeating("on",5f,1f);
    }

    void on()
    {
        if (one.gameObject.activeInHierarchy==false)
        {
            two.SetActive(true);
            CancelInvoke("on");
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
