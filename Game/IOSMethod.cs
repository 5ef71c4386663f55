/*
 * Both iOS hooks are inert: GetIosPower always returns -1, and ClipToClipboard does nothing.
 */
using UnityEngine;
public class IOSMethod
{
    public static float GetIosPower()
    {
        return -1f;
    }

    public static void ClipToClipboard(string str)
    {
    }
}
