/*
 * Holds item settings and a quality color table.
 */
using UnityEngine;

public class ItemDefine {
    public ItemDefine() { }
    public static int maxSkillCount = 20;
    public static float nearItemRange = 1f;
    /// <summary>
    /// Covers indices 0 to 5; indices 0 and 1 share white, and each channel is divided by 255, so
    /// 53 becomes about 0.208.
    /// </summary>
    public static Color[] qualityColor = new Color[] { Color.white, Color.white, new Color(53/255f, 105/255f, 206/255f, 255/255f),
                                                            new Color(141/255f, 53/255f, 206/255f, 255/255f), new Color(206/255f, 120/255f, 53/255f, 255/255f), Color.red };

}
