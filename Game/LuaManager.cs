/*
 * Holds one XLua LuaEnv, created in Awake and disposed in OnDestroy, plus a helper that fetches
 * Lua bytes from AssetBundleManager.
 */
using UnityEngine;

public class LuaManager : MonoSingleton<LuaManager>
{
    private XLua.LuaEnv luaEnv;


    void Awake()
    {
        luaEnv = new XLua.LuaEnv();
    }

    private byte[] LoadFromAssetBundle(ref string filepath)
    {
        return MonoSingleton<AssetBundleManager>.instance.LoadLua(filepath);
    }

    void Start()
    {
    }


    void Update()
    {

    }


    void OnDestroy()
    {
        luaEnv.Dispose();
    }
}
