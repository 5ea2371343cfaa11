// Stand-in for the third-person camera package (not its code): the shared camera and its lock flag.
using UnityEngine;

public class vThirdPersonCamera : MonoBehaviour
{
    public static vThirdPersonCamera cam;
    public bool lockCamera;

    void Awake()
    {
        cam = this;
    }
}
