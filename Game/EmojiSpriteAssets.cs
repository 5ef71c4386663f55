/*
 * Serializable asset data listing emoji sprite groups, each with keys, a frame count, a position
 * and a size.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
 [Serializable]
public class EmojiSpriteInfoGroup
{
    public string Key;
    public string RealKey;
    public int Frames;
    public Vector2 Pos;
    public float Size;
}

public class EmojiSpriteAssets : ScriptableObject
{
    public List<EmojiSpriteInfoGroup> listSpriteGroup;
}
