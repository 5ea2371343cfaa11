/*
 * Sets up the player vehicle in Awake from the saved tractor choice. A value of 1 shows trac2 and
 * a value of 2 shows trac3, hiding the other models; any other value leaves them untouched.
 */
using UnityEngine;

public class tractor_change : MonoBehaviour
{
    public GameObject trac1;
    public GameObject trac2;
    public GameObject trac3;
    public bool tire;
    public Renderer[] rendering;
    public int trac;

    void Awake()
    {
        if(PlayerPrefs.GetInt("tractor") == 1)
        {
            trac3.SetActive(false);
            trac1.SetActive(false);
            trac2.SetActive(true);
            // Without tire, the choice instead writes speed, RPM and torque to the shared
            // RCC_CarControllerV3.rcc instance, which must already be set when Awake runs.
            if (!tire)
            {
                RCC_CarControllerV3.rcc.maxspeed = 280;
                RCC_CarControllerV3.rcc.maxEngineRPM = 10000;
                RCC_CarControllerV3.rcc.engineTorque = 14000;
            }
            if (tire)
            {
                // With tire, the first four renderers are hidden, so rendering needs at least four
                // entries.
                rendering[0].enabled = false;
                rendering[1].enabled = false;
                rendering[2].enabled = false;
                rendering[3].enabled = false;
            }
        }
        if (PlayerPrefs.GetInt("tractor") == 2)
        {
            trac2.SetActive(false);
            trac1.SetActive(false);
            trac3.SetActive(true);
            if (tire)
            {
                rendering[0].enabled = false;
                rendering[1].enabled = false;
                rendering[2].enabled = false;
                rendering[3].enabled = false;
            }
            if (!tire)
            {
                RCC_CarControllerV3.rcc.maxspeed = 360;
                RCC_CarControllerV3.rcc.maxEngineRPM = 15000;
                RCC_CarControllerV3.rcc.engineTorque = 18000;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
