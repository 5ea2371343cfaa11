// Stand-in for the traffic system's wheel (not its code): its compression and the anti-roll force set on it.
using UnityEngine;

public class TSSimpleCar_Wheel : MonoBehaviour
{
    public float compression;
    public float AntiRollBarForce;
}
