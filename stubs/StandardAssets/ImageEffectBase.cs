// Stand-in for the Standard Assets image effect base (not its code): gives an effect its material.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour
{
    Material effectMaterial;

    protected Material material => effectMaterial ?? (effectMaterial = new Material());
}
