/*
 * Picks the CanvasScaler's match axis from the screen aspect and stores the matching scale factor
 * in MainManager.AspectRatio.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasResolution : MonoBehaviour
{
    void Start()
    {
        float stdWidth = 1334;
        float stdHeight = 750;
        float match = 0;
        float width = 0;
        float height = 0;

        width = Screen.width;
        height = Screen.height;

        float stdScale = stdWidth / stdHeight;
        float screenScale = width / height;
        if (screenScale < stdScale)
            match = stdScale / screenScale;
        CanvasScaler calc = transform.GetComponent<CanvasScaler>();

        // match is only a flag. Screens narrower than 1334:750 match width (1024x768 gives
        // 1024/1334 ≈ 0.77), and all others match height (2436x1125 gives 1125/750 = 1.5).
        if (match == 0)
        {
            calc.matchWidthOrHeight = 1;
            MainManager.AspectRatio = (float)height / stdHeight;
        }
        else
        {
            calc.matchWidthOrHeight = 0;
            MainManager.AspectRatio = (float)width / stdWidth;
        }
    }
}
