using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The loading screen. Once enabled, its bar fills over the two seconds before the next scene loads.
/// </summary>
public class AsyncLoadScene : MonoBehaviour
{
    public Slider progress;

    void Update()
    {
        progress.value += Time.deltaTime / 2f;
    }
}
