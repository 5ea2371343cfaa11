using UnityEngine;

/// <summary>
/// The seeder. seed99 is set in the scene; wheatcuting reads it.
/// </summary>
public class seedma : MonoBehaviour
{
    public bool seed99;
}
