// Stand-in for the traffic system's simple car (not its code): keeps the controls it was given.
using UnityEngine;

public class TSSimpleCar : MonoBehaviour
{
    public float brake, throttle;

    public void OnAIUpdate(float steering, float brake, float throttle, bool isUpSideDown)
    {
        this.brake = brake;
        this.throttle = throttle;
    }
}
