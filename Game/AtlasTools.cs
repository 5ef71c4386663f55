/*
 * Loads sprites from Resources folders and caches each folder's loaded objects by path. Load turns
 * an AtlasType into a folder path and hands off to LoadAtlasSprite, which searches the cache
 * first. On a miss it loads the folder with Resources.LoadAll, caches the array if that path isn't
 * cached yet, and searches the fresh array. LoadAtlasPre fills the cache ahead of time, DelTexture
 * drops one entry, and AtlasTexCount counts a folder without touching the cache.
 */
using UnityEngine;
using System.Collections.Generic;


public class AtlasTools
{
    /// <summary>
    /// 纹理缓存
    /// </summary>
    private Dictionary<string, Object[]> _textureDic = new Dictionary<string, Object[]>();

    #region 加载图集
    public AtlasTools()
    {
        _textureDic = new Dictionary<string, Object[]>();
    }

    /// <summary>
    /// 预先加载图集，将图片集xi整个加入缓存
    /// </summary>
    public void LoadAtlasPre()
    {
        string[] preAtlas = new string[]{
            "Textures/EquipIcon"
        };
        for (int j = 0; j < preAtlas.Length; j++)
        {
            // Paths already cached are skipped, so calling this twice doesn't throw on
            // Dictionary.Add.
            if (!_textureDic.ContainsKey(preAtlas[j]))
            {
                Object[] atlas = Resources.LoadAll(preAtlas[j]);
                _textureDic.Add(preAtlas[j], atlas);
            }
        }
    }

    /// <summary>
    /// 加载某一类型图集资源元。
    /// </summary>
    /// <param name="_type">图集类型.</param>
    /// <param name="_name">图集元素名字（图片名字）.</param>
    public Sprite Load(AtlasType _type, string _name)
    {
        string _path = string.Empty;
        // Any type not matched below leaves the path empty, and LoadAtlasSprite then throws.
        // Icon_Rune and Icon_Strone both resolve to the rune folder and so share one cache entry.
        if (_type == AtlasType.Bar)
            _path = "Image/Atlas/bar";
        else if (_type == AtlasType.Nine)
            _path = "Image/Atlas/nine";
        else if (_type == AtlasType.Button)
            _path = "Image/Atlas/button";
        else if (_type == AtlasType.Element)
            _path = "Image/Atlas/element";
        else if (_type == AtlasType.Frame)
            _path = "Image/Atlas/frame";
        else if (_type == AtlasType.Icon_Talent)
            _path = "Image/Atlas/Icon/talent";
        else if (_type == AtlasType.Icon_Rune)
            _path = "Image/Atlas/Icon/rune";
        else if (_type == AtlasType.Icon_Strone)
            _path = "Image/Atlas/Icon/rune";
        else if (_type == AtlasType.Friend)
            _path = "Image/Atlas/friend";
        else if (_type == AtlasType.Icon_GradeIcon)
            _path = "Image/Atlas/gradeLV";
        else if (_type == AtlasType.Icon_Achievement)
            _path = "Image/Atlas/Icon/achievement";
        else if (_type == AtlasType.Icon_SmallHonourIcon)
            _path = "Image/Atlas/smallHonourIcon";
        else if (_type == AtlasType.Frame_Stone)
            _path = "Image/Atlas/stone";
        else if (_type == AtlasType.Minimap)
            _path = "Image/Atlas/minimap";
        else if (_type == AtlasType.Hall)
            _path = "Image/Atlas/hall";
        else if (_type == AtlasType.Icon_Reward)
            _path = "Image/Atlas/Icon/reward";
        else if (_type == AtlasType.Game_Stone)
            _path = "Image/Atlas/gamestone";
        else if (_type == AtlasType.Flag)
            _path = "Image/Atlas/flag";
        else if (_type == AtlasType.FlagIcon)
            _path = "Image/Atlas/flagIcon";
        else if (_type == AtlasType.GameOverPage)
            _path = "Image/Atlas/jiesuan";
        return LoadAtlasSprite(_path, _name);
    }

    /// <summary>
    /// 加载图集资源
    /// </summary>
    /// <param name="_spriteAtlasPath">图片集路径</param>
    /// <param name="_spriteName">图片名字 </param>
    /// <returns></returns>
    public Sprite LoadAtlasSprite(string _spriteAtlasPath, string _spriteName)
    {
        //图集路径为空
        if (string.IsNullOrEmpty(_spriteAtlasPath))
        {
            throw new System.Exception("图集路径不能为空！");
        }
        Sprite _sp = FindSpriteFromBuffer(_spriteAtlasPath, _spriteName);
        // A miss here means either the path isn't cached or the name isn't in the cached array. In
        // the second case LoadAll runs again, the existing entry is kept, and the not-found
        // warning is logged twice.
        if (_sp == null)
        {
            Object[] atlas = Resources.LoadAll(_spriteAtlasPath);
            if (_textureDic.ContainsKey(_spriteAtlasPath) == false)
                _textureDic.Add(_spriteAtlasPath, atlas);
            _sp = FindSpriteFromAtlas(atlas, _spriteName);
        }
        return _sp;
    }

    private Sprite FindSpriteFromBuffer(string _spriteAtlasPath, string _spriteName)
    {
        if (_textureDic.ContainsKey(_spriteAtlasPath))
        {
            Object[] atlas = _textureDic[_spriteAtlasPath];
			Sprite result = this.FindSpriteFromAtlas(atlas, _spriteName);
            return result;
        }
        return null;
    }

    /// <summary>
    /// 从图集中查找，图片名字
    /// </summary>
    /// <param name="_atlas">Texture数组</param>
    /// <param name="_spriteName">图片名字</param>
    /// <returns></returns>
	private Sprite FindSpriteFromAtlas(Object[] _atlas, string _spriteName)
    {
        for (int i = 0; i < _atlas.Length; i++)
        {
            // The type must be exactly Sprite and the name must match exactly; the first such
            // object wins.
            if (_atlas[i].GetType() == typeof(Sprite) && _atlas[i].name == _spriteName)
            {
				return (Sprite)_atlas[i];
            }
        }
        Debug.LogWarning("图片名:" + _spriteName + ";在图集中找不到");
        return null;
    }
    /// <summary>
    /// 清除缓存的图集（用于退出切换场景时）
    /// 由于是使用Resources下的资源  不可卸载 所以只能退出游戏重启或者在切换场景时清空缓存重新加载
    /// </summary>
    public void DelTexture(string _spriteAtlasPath)
    {
        if (_textureDic.ContainsKey(_spriteAtlasPath))
        {
            _textureDic.Remove(_spriteAtlasPath);
        }
    }

    public int AtlasTexCount(string _spriteAtlasPath)
    {
        // Counts the loaded objects minus one and doesn't use the cache. A sliced sheet that
        // LoadAll returns as its texture plus 12 sprites gives 12, and an empty string gives 0.
        if (!_spriteAtlasPath.Equals(string.Empty))
        {
            return Resources.LoadAll(_spriteAtlasPath).Length - 1;
        }
        return 0;
    }
    #endregion
}
