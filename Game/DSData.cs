/*
 * Singleton holding the player's ds state received from the server. The first read of instance
 * builds it: the constructor loads config row 1 of player_ds, requests data with message 6000 and
 * registers NetBackcall for eight reply IDs. Replies replace or adjust dsData and the local
 * fight_ds_times, and broadcast DS_UPDATA or DS_Fight_Map. Before sending, the send methods check
 * the remaining count through GetNum and show a tip instead when it is zero.
 */
using WelvoVo;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class DSData : Data
{
    private static DSData _instance;
    /// <summary>
    /// ds数据
    /// </summary>
    public LOGIC_SC_GET_DS_DATA_RET_PROTO dsData;
    /// <summary>
    /// Maps each floating ds button to its looping move tween, so both can be killed and removed
    /// together.
    /// </summary>
    private Dictionary<Button, Sequence> dsBtns;
    /// <summary>
    /// Fight-scene count: set from reply 15406 and lowered locally when a target request succeeds.
    /// </summary>
    private int fight_ds_times;


    public DSData()
    {
        configData = MonoSingleton<CSVHelper>.instance.Get_ID_Data("player_ds", 1);
        dsBtns = new Dictionary<Button, Sequence>();
        //请求ds数据
        LOGIC_CS_GET_DS_DATA_PROTO get = new LOGIC_CS_GET_DS_DATA_PROTO();
        MonoSingleton<NetworkManager>.instance.SendMsg(6000, get);
        int[] ids = { 6003, 6004, 6005, 6006 ,15406,15403, 15404,15405,};
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(ids, NetBackcall);
    }




    private void NetBackcall(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch (nMessageID)
        {
            //地图ds数据
            case 6003:
                // The whole dsData is replaced here. Every other read of dsData depends on this
                // reply having arrived.
                dsData = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_DS_DATA_RET_PROTO>(pBuffer, nSize);
                MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.DS_UPDATA);
                break;
            //攻金
            case 6004:
                LOGIC_SC_DS_PLAYER_RET_PROTO dStack = ProtobufHelper.ToProtoBuf<LOGIC_SC_DS_PLAYER_RET_PROTO>(pBuffer, nSize);
                // The chat message goes out before the scene check, so it is sent in both scenes.
                SendMsg(dStack.tar_player_id, dStack.ds_type);
                //地图场景
                if (dStack.ds_scene==1)
                {
                    // The gain shown in the tip, e.g. an old power of 10 and a new power of 15
                    // give 5.
                    int value = dStack.cur_neg_power - dsData.cur_neg_power;
                    dsData.cur_neg_power = dStack.cur_neg_power;
                    StructFriendItemData sf = FriendData.instance.FindIDData(FriendType.Friend, dStack.tar_player_id);
                    // A player_id of -1 counts as not found, so the DSSelect panel opens only for
                    // a listed friend.
                    if (sf.player_id!=-1)
                    {
                        Action fun =()=> {
                            Tips.instance.Show(new TipsInfo(TipsType.normal, string.Format(StringDefine.DS_Value, value)));
                        };
                        MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.DSSelect, sf, dStack.ds_type,fun);
                    }
                    // Lowered, but never below zero.
                    if (dsData.relation_ds_times > 0)
                    {
                        dsData.relation_ds_times--;
                    }
                    MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.DS_UPDATA);
                }//战斗场景
                else
                {
                    if (fight_ds_times>0)
                    {
                        dsData.fight_ds_times--;


                    }

                }
                break;
            //被ds
            case 6005:
                LOGIC_SC_REC_DS_PROTO receiveDs = ProtobufHelper.ToProtoBuf<LOGIC_SC_REC_DS_PROTO>(pBuffer, nSize);
                break;
            //领取ds奖励
            case 6006:
                LOGIC_SC_PICK_DS_REWARD_RET_PROTO pickReward = ProtobufHelper.ToProtoBuf<LOGIC_SC_PICK_DS_REWARD_RET_PROTO>(pBuffer, nSize);
                dsData.cur_neg_power = pickReward.cur_neg_power;
                MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.DS_UPDATA);
                Podium.instance.Show(pickReward.reward,null, Podium.Style.yellow,false);
                break;
            //战斗ds数据
            case 15406:
                FIGHT_SC_DS_CNT_INFO_PROTO dsBack = ProtobufHelper.ToProtoBuf<FIGHT_SC_DS_CNT_INFO_PROTO>(pBuffer, nSize);
                fight_ds_times = dsBack.cnt;
                break;
            //ds目标
            case 15403:
                FIGHT_SC_DS_TARGET_PROTO getTarget = ProtobufHelper.ToProtoBuf<FIGHT_SC_DS_TARGET_PROTO>(pBuffer, nSize);
                // Only a successful reply lowers the fight count and broadcasts the target with
                // true. Reply 15405 broadcasts a target with false.
                if (getTarget.success==1)
                {
                    if (fight_ds_times>0)
                    {
                        fight_ds_times--;
                    }
                    MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.DS_Fight_Map, getTarget.target,true);
                }
                break;
            //ds到
            case 15404:
                FIGHT_SC_BE_DS_PROTO beGetTarget = ProtobufHelper.ToProtoBuf<FIGHT_SC_BE_DS_PROTO>(pBuffer, nSize);
                break;
            //delds
            case 15405:
                FIGHT_SC_DEL_DS_TARGET_PROTO del = ProtobufHelper.ToProtoBuf<FIGHT_SC_DEL_DS_TARGET_PROTO>(pBuffer,nSize);
                MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.DS_Fight_Map, del.target, false);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The first access constructs the instance, which also sends the initial data request.
    /// </summary>
    public static DSData instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new DSData();
            }
            return _instance;
        }
    }

    private CSVLine configData;

    public CSVLine GetCostConfig()
    {
        return configData;
    }
	/// <summary>
	/// Friend entry set from outside. SendMsg calls its Chat and reads it, then resets it to null
	/// after every send.
	/// </summary>
	public FriendItem currentItem{
		get;
		set;
	}
	public bool IsDSED(long player_id)
	{
		// True when the id is in has_ds_friends. It reads dsData, so it needs the 6003 reply
		// first.
		return dsData.has_ds_friends.IndexOf(player_id)>=0;
	}

	private Button dsBtn;
	/// <summary>
	/// 显示ds
	/// </summary>
	/// <param name="playerID"></param>
	private void ShowDS(long playerID)
	{
		// Creates a button on the tip layer, named after the player id and centred at scale one,
		// then loops it between points 200 units in from each screen edge. On a screen 1920 wide
		// it moves to x 760 in 2 s, then to -760 in 4 s, and repeats forever.
		dsBtn = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Parts/DSBtn",false).GetComponent<Button>();
		dsBtn.name = playerID +string.Empty;
		GameObject tipLayer = MonoSingleton<LayerManager>.instance.GetLayer (LayerType.TipLayer);
		dsBtn.transform.SetParent (tipLayer.transform);
        dsBtn.transform.localScale = Vector3.one;
        dsBtn.transform.localPosition = Vector3.zero;
        Sequence s = DOTween.Sequence ();
		s.Append (dsBtn.transform.DOLocalMove (new Vector3 (MainManager.currentScreenResolution.x / 2f - 200, 0, 0), 2))
		.Append(dsBtn.transform.DOLocalMove(new Vector3(-MainManager.currentScreenResolution.x / 2f + 200, 0, 0),4))
		.SetLoops (-1);
		s.Play ();
		dsBtns.Add (dsBtn,s);
		dsBtn.onClick.AddListener (delegate {
			ShowDSTIPS (dsBtn);
		});
	}
	/// <summary>
	/// 点击显示ds
	/// </summary>
	/// <param name="btn"></param>
	private void ShowDSTIPS(Button btn)
	{
		// The notice panel is destroyed and shown again so it opens fresh. The sequence is killed
		// before the button is destroyed, so the tween stops driving that transform.
		MonoSingleton<PanelManager>.instance.DestroyPanel(PanelType.DSNotice);
		MonoSingleton<PanelManager>.instance.ShowPanel (PanelType.DSNotice);
		Sequence seq;
		dsBtns.TryGetValue (btn, out seq);
		if (seq != null) {
			seq.Kill ();
		}
		dsBtns.Remove (btn);
		GameObject.Destroy (btn.gameObject);
    }
    /// <summary>
    /// 发送聊天
    /// </summary>
    /// <param name="playerID"></param>
    /// <param name="effType"></param>
    private void SendMsg(long playerID, int effType)
    {
        // Sends a one-to-one chat to playerID as message 5600. effType picks the text: 1 gives
        // DS_TIPS1 and 3 gives DS_TIPS3.
        if (currentItem != null)
        {
            currentItem.Chat();
        }
        LOGIC_CS_SEND_CHAT_MSG_PROTO send = new LOGIC_CS_SEND_CHAT_MSG_PROTO();
        send.chat_type = (int)ChatType.toOne;
        send.target_id = playerID;
        string name = MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetString(2 + "");
        string otherName = currentItem != null ? currentItem.GetData().name : string.Empty;
        string[] ss = new string[] { StringDefine.DS_TIPS1, StringDefine.DS_TIPS2, StringDefine.DS_TIPS3 };
        send.chat_contex = ss[effType - 1];
        MonoSingleton<NetworkManager>.instance.SendMsg(5600, send);
        currentItem = null;
    }

    /// <summary>
    /// ds自己
    /// </summary>
    /// <param name="playerID"></param>
    public void SendDS(long playerID)
    {
        // Map ds needs a relation count above zero. Request 6001 is followed by a fresh 6000
        // request, so the 6003 reply brings back the updated data.
        if (GetNum(1)==0)
        {
            Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.DS_Num_TIPS));
            return;
        }
        //地图ds
        LOGIC_CS_DS_PLAYER_PROTO ds = new LOGIC_CS_DS_PLAYER_PROTO();
        ds.ds_scene = 1;
        ds.tar_player_id = playerID;
        ds.ds_type = 0;
        MonoSingleton<NetworkManager>.instance.SendMsg(6001, ds);
        //请求ds数据
        LOGIC_CS_GET_DS_DATA_PROTO get = new LOGIC_CS_GET_DS_DATA_PROTO();
        MonoSingleton<NetworkManager>.instance.SendMsg(6000, get);
    }

    /// <summary>
    /// 发送战斗ds
    /// </summary>
    /// <param name="entityID">实体1</param>
    /// <param name="type">选项</param>
    public void SendFightDS(uint entityID, int type)
    {
        // int.Parse of the uint's text throws OverflowException for entity IDs above 2147483647.
        if (GetNum(2) == 0)
        {
            Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.DS_Num_TIPS));
            return;
        }
        FIGHT_CS_DS_TARGET_PROTO target = new FIGHT_CS_DS_TARGET_PROTO();
        target.target = int.Parse(entityID.ToString());
        target.index = type;
        MonoSingleton<NetworkManager>.instance.SendMsg(15402, target);
    }

    public void SendExchange()
    {
        // Compares current power to cost_neg from the config row. int.Parse throws if that cell is
        // not an integer.
        if (instance.dsData.cur_neg_power < int.Parse(DSData.instance.configData["cost_neg"].ToString()))
        {
            Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.PowerNotEnough));
            return;
        }
        LOGIC_CS_PICK_DS_REWARD_PROTO pickReward = new LOGIC_CS_PICK_DS_REWARD_PROTO();
        MonoSingleton<NetworkManager>.instance.SendMsg(6002, pickReward);
    }

    public int GetNum(int sceneType)
    {
        // Scene type 1 reads the relation count from dsData, and any other value returns the fight
        // count.
        if (sceneType==1)
        {
            return dsData.relation_ds_times;
        }
        else
        {
            return fight_ds_times;
        }
    }
}
