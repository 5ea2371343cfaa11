using UnityEngine;

/// <summary>
/// The field's progress. count sets sl12 once the field is done.
/// </summary>
public class sliderscript : MonoBehaviour
{
    public static sliderscript sl;
    public bool sl12;

    void Awake()
    {
        sl = this;
    }
}
