using UnityEngine;

/// <summary>
/// The farm's end screen and its three images.
/// </summary>
public class EndingScreen : MonoBehaviour
{
    public static EndingScreen en;
    public GameObject loadImage;
    public GameObject imageFailed;
    public GameObject imageComplete;

    void Awake()
    {
        en = this;
    }
}
