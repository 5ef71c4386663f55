/*
 * Holds the latest rune update proto in a single shared instance, created on first access. Setting
 * a non-null proto also broadcasts Rune_UpData with it, and RuneList forwards that to TopRune.
 */
using System.Security.Cryptography;
using UnityEngine;
using WelvoVo;

public class StoneGameData
{
    static StoneGameData _instance;
    public static StoneGameData instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new StoneGameData();
            }
            return _instance;
        }
    }
    FIGHT_SC_RUNE_UPDATE_PROTO data;

    public void SetData(FIGHT_SC_RUNE_UPDATE_PROTO _data)
    {
        this.data = _data;
        // A null value is still stored, so GetData returns null, but no broadcast goes out;
        // listeners keep the last non-null data they got.
        if (this.data != null)
        {           
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Rune_UpData, data);
        }
    }

    public FIGHT_SC_RUNE_UPDATE_PROTO GetData()
    {
        return data;
    }
}
