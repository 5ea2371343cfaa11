/*
 * Limits clicks on a UI Image to its visible pixels. Start checks that the sprite texture can be
 * read, and the raycast filter maps each pointer position onto the texture and accepts it only
 * where alpha is above 0.1.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class AlphaButtonClickMask : MonoBehaviour, ICanvasRaycastFilter
{

    protected Image _image;
    public void Start()
    {
        _image = GetComponent<Image>();
        Texture2D tex = _image.sprite.texture; bool unreadable = false;
        if (tex != null)
        {
            try
            {
                // GetPixels32 throws on a texture without read access, which is how unreadability
                // is detected here.
                tex.GetPixels32();
            }
            catch (UnityException e)
            {
                Debug.LogError(e.Message); unreadable = true;
            }
        }
        else
        unreadable = true;
        if (unreadable)
            Debug.LogError("This script need an Image with a readbale Texture2D to work.");
    }

    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        Vector2 local;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(_image.rectTransform, sp, eventCamera, out local);
        // Normalises the point to 0..1 across the rect, e.g. the centre with pivot 0.5 gives 0.5.
        Vector2 p = new Vector2(local.x / _image.rectTransform.rect.width + _image.rectTransform.pivot.x, local.y / _image.rectTransform.rect.height + _image.rectTransform.pivot.y);
        Vector2 coord = new Vector2(_image.sprite.rect.x + p.x * _image.sprite.rect.width, _image.sprite.rect.y + p.y * _image.sprite.rect.height);
        // Sprite-rect pixels divided by texture size give the UV that GetPixelBilinear expects.
        coord.x /= _image.sprite.texture.width;
        coord.y /= _image.sprite.texture.height;
        return _image.sprite.texture.GetPixelBilinear(coord.x, coord.y).a > 0.1f;

    }
}
