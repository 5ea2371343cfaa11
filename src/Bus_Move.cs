/*
 * Turns this object one degree about its local up axis each frame.
 */
using UnityEngine;

public class Bus_Move : MonoBehaviour
{

    private void LateUpdate()
    {
        transform.Rotate(Vector3.up);
    }
}
