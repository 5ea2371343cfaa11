// Stand-in for the traffic system's AI (not its code): each physics step it asks its vehicle for
// the speed and hands it the controls, which here are set from outside instead of planned on lanes.
using UnityEngine;

public class TSTrafficAI : MonoBehaviour
{
    public delegate void OnUpdateAIDelegate(float steering, float brake, float throttle, bool isUpSideDown);
    public delegate void UpdateCarSpeedDelegate(out float carSpeed);

    public OnUpdateAIDelegate OnUpdateAI;
    public UpdateCarSpeedDelegate UpdateCarSpeed;
    public float steering, brake, throttle;

    void FixedUpdate()
    {
        if (UpdateCarSpeed != null) UpdateCarSpeed(out _);
        if (OnUpdateAI != null) OnUpdateAI(steering, brake, throttle, false);
    }
}
