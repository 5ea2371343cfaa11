/*
 * Drives the in-vehicle start sequence and the steering-mode choice for RCC. The seat-belt flow
 * runs in order: seatfunction shows the seat-belt prompt and sounds the buzzer, seatfun swaps it
 * for the start button, and startfu silences the buzzer and reveals the RCC buttons. The steering
 * mode is kept in the "control" PlayerPrefs key: Start applies it at scene load, sterring advances
 * it, and UseTiltSteering and buttons set the mode directly without saving it.
 */
using UnityEngine;
using UnityEngine.UI;

public class controls12 : MonoBehaviour {


    public Button btn;
    public Canvas RccCanvas;
    public bool seat;
    public bool start;
    public bool call;
    public GameObject seatbelt;
    public GameObject startbtn;
    public GameObject RccButtonsObject;
    public AudioSource BuzzerSource;
    public static controls12 Instance;
    private int count = 1;
    /// <summary>
    /// Other scripts reach this component through Instance; a later instance in the scene
    /// overwrites it.
    /// </summary>
    private void Awake()
    {
        Instance = this; 
    }
    /// <summary>
    /// Hides the seat-belt prompt and shows the start button, and keeps the buzzer playing until
    /// startfu stops it.
    /// </summary>
    public void seatfun()
    {
        seat = true;
        seatbelt.SetActive(false);
        startbtn.SetActive(true);
        BuzzerSource.Play();
    }
    public void startfu()
    {
        startbtn.SetActive(false);
        BuzzerSource.Stop();
        RccButtonsObject.SetActive(true);
    }
    void Start() {
        // On first launch the key is set to 1, so the default mode is the steering wheel.
        if (!PlayerPrefs.HasKey("control"))
        {
            PlayerPrefs.SetInt("control", 1);
            Debug.Log("has           ........   key");
        }
        print("controooooool" + PlayerPrefs.GetInt("control"));

        if (PlayerPrefs.GetInt("control") == 1)
        {
            RCC_Settings.Instance.useSteeringWheelForSteering = true;
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            Debug.Log("steering");
        }
        if (PlayerPrefs.GetInt("control") == 2)
        {
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
            Debug.Log("btn");
        }
        // The 0 case is needed because sterring writes 0 after it selects tilt.
        if (PlayerPrefs.GetInt("control") == 3 || PlayerPrefs.GetInt("control") == 0)
        {
            RCC_Settings.Instance.useAccelerometerForSteering = true;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
            Debug.Log("tilt");
        }
    }
    /// <summary>
    /// The prompt appears at most once, and only while RccCanvas is enabled; call latches after
    /// that first success, but the buzzer still plays on every call.
    /// </summary>
    public void seatfunction()
    {

        if (!call)
        {
            if (RccCanvas.enabled == true)
            {
                seatbelt.SetActive(true);
                call = true;
            }
        }

        BuzzerSource.Play();
    }
    public void UseTiltSteering()
    {
        RCC_Settings.Instance.useAccelerometerForSteering = true;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
    }
    public void buttons()
    {
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
    }
    public void sterring()
    {
        // Advances the stored mode by one. For example, 0 becomes 1 (wheel), 1 becomes 2
        // (buttons), and 2 becomes 3 (tilt), which is then written back as 0 so the next press
        // returns to 1.
        PlayerPrefs.SetInt("control", PlayerPrefs.GetInt("control") + 1);
        if (PlayerPrefs.GetInt("control") == 1)
        {
            RCC_Settings.Instance.useSteeringWheelForSteering = true;
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            Debug.Log("steering");
        }
        if (PlayerPrefs.GetInt("control") == 2)
        {
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
            Debug.Log("btn");
        }
        if (PlayerPrefs.GetInt("control") == 3)
        {
            RCC_Settings.Instance.useAccelerometerForSteering = true;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
            Debug.Log("tilt");
            // Start reads the 0 stored here as tilt, so the mode survives a relaunch.
            PlayerPrefs.SetInt("control", 0);
        }
    }

}
