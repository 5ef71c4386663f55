/*
 * Holds a tip's style and text. GetSkinPath maps roll to the TIPS_Roll prefab and every other
 * style, including ones not listed, to TIPS_Normal.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipsInfo
{
    public TipsType style;
    public string msg;

    public TipsInfo(TipsType _style, string _msg)
    {
        style = _style;
        msg = _msg;
    }

    public string GetSkinPath()
    {
        // Default used for any style the switch does not list.
        string path = "Prefabs/UI/TIPS/TIPS_Normal";

        switch (style)
        {
            case TipsType.bloom:
                path = "Prefabs/UI/TIPS/TIPS_Normal";
                break;

            case TipsType.normal:
                path = "Prefabs/UI/TIPS/TIPS_Normal";
                break;

            case TipsType.roll:
                path = "Prefabs/UI/TIPS/TIPS_Roll";
                break;
        }
        return path;
    }
}
