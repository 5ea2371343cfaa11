using UnityEngine;

/// <summary>
/// The hall attachment. hall99 is set in the scene; wheatcuting and trailre read it.
/// </summary>
public class hall12 : MonoBehaviour
{
    public bool hall99;
}
