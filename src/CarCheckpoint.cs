using UnityEngine;

/// <summary>
/// A race's checkpoints in order, with the checkpoint to reach next and the lap count.
/// </summary>
public class CarCheckpoint : MonoBehaviour
{
    public Transform[] checkPoints;
    public static Transform[] checkPointArray;
    public static int currentCheckpoint;
    public static int currentLap;

    void Start()
    {
        checkPointArray = checkPoints;
        currentCheckpoint = 0;
        currentLap = 0;
    }
}
