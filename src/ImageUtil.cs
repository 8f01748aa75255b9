/*
 * Loads a sprite by resource path and puts it on an Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageUtil
{
    public static void SetSprite(Image image, string spriteName)
    {
        image.sprite = Resources.Load<Sprite>(spriteName);
    }
}
