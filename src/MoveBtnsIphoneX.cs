/*
 * Moves this object's local position once at start, by offsetVale[0] up or right as vertical
 * selects, when the screen matches a listed size. For example, on a 1125×2436 screen with
 * offsetVale {40} and vertical set, the object moves up 40 units.
 */
using UnityEngine;

public class MoveBtnsIphoneX : MonoBehaviour
{
    private Vector2[] FixedScreenSizes = new Vector2[]{
        new Vector2(1125f,2436f)  // Iphone X Resolution
    };

    public float[] offsetVale;
    public bool vertical = true;

    void Start()
    {
        for (int i = 0; i < FixedScreenSizes.Length; i++)
        {
            if (isIphoneXType() && i < offsetVale.Length)
            {
                transform.localPosition += (vertical ? Vector3.up : Vector3.right) * offsetVale[i];
                break;
            }
        }
    }
        
    /// <summary>
    /// True when the screen is one of the listed sizes.
    /// </summary>
    bool isIphoneXType()
    {
        for (int i = 0; i < FixedScreenSizes.Length; i++)
        {
            // Exact pixel compare, so the same screen in landscape (2436×1125) does not match.
            if (FixedScreenSizes[i] == new Vector2(Screen.width, Screen.height))
                return true;
        }
        return false;
    }

}
