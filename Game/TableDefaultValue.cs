/*
 * Public static fallback values per type: zeros, false and an empty string, which any code can
 * reassign.
 */
using UnityEngine;


class TableDefaultValue
{
    public static int defaultInt = 0;
    public static float defaultFloat = 0f;
    public static string defaultString = string.Empty;
    public static double defaultDouble = 0.0;
    public static bool defaultBool = false;
}
