/*
 * Keeps season records for ranked and match battles, for the local player and for another target.
 * A lazily created instance does this. Creating the instance registers a network handler and
 * requests the local player's ranked data, then match data. Each reply is stored in matchDic under
 * a slot chosen from its target and battle type. The reply then refreshes playerinfo when one is
 * attached.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WelvoVo;
using System.Linq;

public class PlayerInfoData
{
    private const int MSG_CS_GET_SEAZON_DATA = 6102;
    private const int MSG_SC_GET_SEAZON_DATA = 6103;
    private const int BATTLE_TYPE_RANK = 1;
    private const int BATTLE_TYPE_MATCH = 2;

    /// <summary>
    /// Created on first access. The constructor's side effects (handler registration and two
    /// requests) therefore run at that moment.
    /// </summary>
    private static PlayerInfoData _instance;
    public static PlayerInfoData instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PlayerInfoData();
            }
            return _instance;
        }
    }

    public struct MatchData
    {
        public string player_name;
        public string target_id;
        public string desc;
        public int level;
        public int modelId;
        public List<int> actList;
        public Dictionary<int, SEAZON_DATA_PROTO> matchInfo;
        /// <summary>
        /// Copies the reply fields. Season entries are deduplicated by seazon_num, keeping the
        /// first seen, then rebuilt in descending key order. For example, seasons 3,1,3,2 give keys
        /// 3,2,1, with the first season-3 entry kept.
        /// </summary>
        public MatchData(LOGIC_SC_GET_SEAZON_DATA_RET_PROTO _msg)
        {
            player_name = _msg.player_name;
            target_id = _msg.target_id.ToString();
            desc = _msg.desc;
            level = _msg.level;
            modelId = _msg.model_id;
            actList = _msg.act_list;
            matchInfo = new Dictionary<int, SEAZON_DATA_PROTO>();
            Dictionary<int, SEAZON_DATA_PROTO> _midDict = new Dictionary<int, SEAZON_DATA_PROTO>();
            foreach (var item in _msg.seazon_data)
            {
                if (!_midDict.ContainsKey(item.seazon_num))
                {
                    _midDict.Add(item.seazon_num, item);
                }
            }
            //定义字典排序按照键从大到小排
            matchInfo = _midDict.OrderByDescending(o => o.Key).ToDictionary(o => o.Key, p => p.Value);
        }
    }

    /// <summary>
    ///  键值1:自己排位,2:自己匹配,3:对方排位,4:对方匹配
    /// </summary>
    public Dictionary<int, MatchData> matchDic;

    public PlayerInfoData()
    {
        matchDic = new Dictionary<int, MatchData>();
        // The handler is registered before the requests are sent.
        int[] _msgs = new int[] { MSG_SC_GET_SEAZON_DATA };
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(_msgs, PlayerInfoNetCallBack);

        LOGIC_CS_GET_SEAZON_DATA_PROTO _msg = new LOGIC_CS_GET_SEAZON_DATA_PROTO();
        // The request targets the local player's dbid, which is parsed as a long.
        _msg.target_id = long.Parse(UserData.instance.dbid);
        _msg.battle_type = BATTLE_TYPE_RANK;
        MonoSingleton<NetworkManager>.instance.SendMsg(MSG_CS_GET_SEAZON_DATA, _msg);
        // The same message object is reused, with battle_type changed between the two sends.
        _msg.battle_type = BATTLE_TYPE_MATCH;
        MonoSingleton<NetworkManager>.instance.SendMsg(MSG_CS_GET_SEAZON_DATA, _msg);
    }

    /// <summary>
    /// PlayerInfo赋值
    /// </summary>
    public PlayerInfo playerinfo { get; set; }

    public void SetData(LOGIC_SC_GET_SEAZON_DATA_RET_PROTO _msg)
    {
        int _modelID = 0;
        // The target is compared to the local dbid as a string. A match selects slots 1/2;
        // anything else selects slots 3/4. For example, another player's match reply (battle_type
        // 2) goes to slot 4.
        if (_msg.target_id.ToString().Equals(UserData.instance.dbid))
        {
            _modelID = _msg.battle_type == BATTLE_TYPE_RANK ? 1 : 2;
        }
        else
        {
            _modelID = _msg.battle_type == BATTLE_TYPE_RANK ? 3 : 4;
        }
        // An older entry in the slot is replaced, so each slot keeps only the latest reply.
        if (matchDic.ContainsKey(_modelID))
        {
            matchDic.Remove(_modelID);
        }
        MatchData _data = new MatchData(_msg);
        matchDic.Add(_modelID, _data);
    }

    /// <summary>
    /// Ignores other message ids. It decodes the reply, stores it, then asks the attached
    /// PlayerInfo, if any, to redraw.
    /// </summary>
    private void PlayerInfoNetCallBack(int nMessageID, byte[] pBuffer, int nSize)
    {
        if (MSG_SC_GET_SEAZON_DATA != nMessageID)
        {
            return;
        }

        LOGIC_SC_GET_SEAZON_DATA_RET_PROTO msg = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_SEAZON_DATA_RET_PROTO>(pBuffer, nSize);
        SetData(msg);
        if (playerinfo != null)
        {
            playerinfo.SetInfoData();
        }
    }
}
