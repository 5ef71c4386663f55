/*
 * Fits the background to the screen: Awake widens or heightens the 1334x750 design size to match
 * the screen's aspect and stores the result in MainManager, and Start stretches this RectTransform
 * over its parent.
 */
using UnityEngine;

/// <summary>
/// 背景图适配屏幕
/// </summary>
public class AllScreen : MonoBehaviour
{
	void Awake()
	{
		int w = Screen.width;
		int h = Screen.height;
		int w2 = 1334;
		int h2 = 750;
		float sizeRate = w2 / (float)h2;
		float screenSizeRate = w / (float)h;
		// For a 1024x768 screen (1.33, below 1.78) the width stays 1334 and the height becomes
		// floor(1334 / 1.333) = 1000.
		if (sizeRate < screenSizeRate)
			w2 = Mathf.FloorToInt(h2 * screenSizeRate);
		else if (sizeRate > screenSizeRate)
			h2 = Mathf.FloorToInt(w2 / screenSizeRate);
		MainManager.currentScreenResolution.x = w2;
		MainManager.currentScreenResolution.y = h2;
	}
    void Start()
    {
        GetComponent<RectTransform>().offsetMin = Vector2.zero;
        GetComponent<RectTransform>().offsetMax = Vector2.zero;
        GetComponent<RectTransform>().anchorMin = Vector2.zero;
        GetComponent<RectTransform>().anchorMax = Vector2.one;
    }
}
