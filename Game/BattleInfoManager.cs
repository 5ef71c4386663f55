/*
 * Keeps per-entity kill and death counts received from the server. Awake creates the table and
 * registers the handler for the kill-count message. Each valid message replaces that entity's
 * entry and, when it concerns the locally controlled hero, broadcasts both counts through
 * BrodcastManager.
 */
using UnityEngine;
using System.Collections.Generic;
using WelvoVo;

/// <summary>
/// Kill and death totals for one entity; the parameterless constructor starts both at zero.
/// </summary>
public class killInfo
{
    public int killNum;
    public int dieNum;

    public killInfo()
    {
        killNum = 0;
        dieNum = 0;
    }

    public killInfo(int killnum,int dienum)
    {
        killNum = killnum;
        dieNum = dienum;
    }

}

public class BattleInfoManager : MonoSingleton<BattleInfoManager>
{
    public Dictionary<uint, killInfo> m_entityBattleInfo;
    void Awake()
    {
        m_entityBattleInfo = new Dictionary<uint, killInfo>();
        InitNetMsg();
    }

    void Start()
    {
        BattleTips battleInfo = gameObject.AddComponent<BattleTips>();

    }
    void Update()
    {
             
    }

    void InitNetMsg()
    {
        int[] msgIDs = new int[]{
		    (int)Net_Event.FIGHT_SC_KILL_COUNT
	    };
        Debuger.Log("InitNetMsg");
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(msgIDs, NetMsgHandler);
    }

    void NetMsgHandler(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch ((Net_Event)nMessageID)
        {
            case Net_Event.FIGHT_SC_KILL_COUNT:
                FIGHT_SC_KILL_COUNT_PROTO proto = ProtobufHelper.ToProtoBuf<FIGHT_SC_KILL_COUNT_PROTO>(pBuffer, nSize);
                Debuger.Log("<color=red>FIGHT_SC_KILL_COUNT_PROTO:" + CommonTools.ObjectToJson(proto) + "</color>");
                // Messages with entity ID 0 or a negative count are ignored.
                if(proto.entitID!=0 && proto.killCount>=0 && proto.dieCount>=0)
                {
                    killInfo info = new killInfo(proto.killCount, proto.dieCount);
                    // Remove before Add replaces an existing entry; Add alone would throw on a
                    // repeated entity ID.
                    m_entityBattleInfo.Remove(proto.entitID);
                    m_entityBattleInfo.Add(proto.entitID, info);
                    HeroWithControl hero = MonoSingleton<HeroManager>.instance.m_heroWC;
                    if(hero && proto.entitID == hero.m_entityData.m_entityID)
                    {
                        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Hero_KillNum, proto.killCount);
                        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Hero_DieNum, proto.dieCount);
                    }
                }
                break;
        }
    }
}
