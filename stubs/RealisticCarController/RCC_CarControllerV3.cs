// Stand-in for the car controller package (not its code): a plain controller that keeps the tuning
// the scripts write and the speed the host reports, and starts or stops its engine.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    /// <summary>The controller that woke last.</summary>
    public static RCC_CarControllerV3 rcc;
    /// <summary>The vehicle's speed, as the host reports it.</summary>
    public float speed;
    public float maxspeed;
    public float maxEngineRPM;
    public float engineTorque;
    public bool engineRunning;

    void Awake()
    {
        rcc = this;
    }

    public void KillOrStartEngine()
    {
        engineRunning = !engineRunning;
    }
}
