using UnityEngine;

/// <summary>
/// Empty holder kept so the type name still resolves.
/// </summary>
public class UIDefine
{
    /// <summary>
    /// The ring under an entity, and the name of its copy under m_bottomPoint.
    /// </summary>
    public const string ENTITY_BOTTOMLIGH_PATH = ResourceDefine.BottomLightRingPath;
    public const string ENTITY_BOTTOMLIGH_CLONE = "BottomLightRing(Clone)";
}
