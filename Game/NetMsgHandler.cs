/*
 * Handles server messages. InitMsg registers one NetBackcall for a fixed list of message IDs with
 * NetworkManager. NetBackcall parses each payload with ProtobufHelper into the proto type matching
 * its ID, then passes it to a data singleton, a panel, a scene switch or a BrodcastManager
 * broadcast. The firstEnter flag is the only per-instance state: Reset arms it again, and the next
 * property update uses it to report entering the game to SDKManager once.
 */
using System;
using WelvoVo;


using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;


public class NetMsgHandler
{
    private static Action netEvent;//网络重连接触发
    private static Action netNoRootEvent;//网络未成功后收到请求，触发事件
    /// <summary>
    /// Starts true and goes false after the first LOGIC_SC_PROP_UPDATE handled. Reset sets it back
    /// to true so the next update reports entering the game again.
    /// </summary>
    private bool firstEnter = true;//是否第一次进入场景，需要发送广播通知进入游戏，为了和上层保持统一不写在构造里了。
    public NetMsgHandler()
    {
        InitMsg();
    }
    
    //注册事件,接收消息回调
    private void InitMsg()
    {
        // Every ID in this array has a case in NetBackcall. An ID registered without a matching
        // case reaches the default branch there, which throws.
        int[] msgNums = { (int)Net_Event.LOGIN_SC_SIGN_IN, 
                            (int)Net_Event.LOGIN_SC_CREATE_PLAYER, 
                            (int)Net_Event.LOGIC_SC_PROP_UPDATE,
                            (int)Net_Event.MATCHING_SC_MATCHING_RESULT, 
                            (int)Net_Event.MATCHING_SC_CONFIRM,
                            (int)Net_Event.MATCHING_SC_REMATCHING,
                            (int)Net_Event.FIGHT2_SC_LOAD_SCENE,
                            (int)Net_Event.LOGIC_SC_SIGN_UPDATE,
                            (int)Net_Event.LOGIC_SC_GET_RELATION_DATA_RET,

                            (int)Net_Event.LOGIC_SC_NEW_APPLY,
                            (int)Net_Event.LOGIC_SC_APPLY_FRIEND_RET,
                            (int)Net_Event.LOGIC_CS_GET_RELATION_FRESH_DATA_RET,
                            (int)Net_Event.LOGIC_SC_DEAL_RELATION_RET,
                            (int)Net_Event.LOGIC_SC_ADD_BLACK_RET,

                            (int)Net_Event.LOGIC_SC_ACHIEVE_DATA,
                            (int)Net_Event.LOGIC_SC_SEND_CLIENT_TEXT,
                            (int)Net_Event.LOGIC_SC_RES_ACHIEVE_RWD,
                            (int)Net_Event.LOGIC_SC_RES_ACHIEVE_GRADE_RWD,
            (int)Net_Event.LOGIC_SC_NOTIFY_HAS_REWARD,
            (int)Net_Event.MATCHING_SC_MATCH,
            (int)Net_Event.MATCHING_SC_STOP_MATCH,

            (int)Net_Event.FIGHT_SC_EVENT_NOTIFY_PROTO,
            (int)Net_Event.LOGIC_SC_GET_ALL_ITEM_RET,
            //新的符印
            (int)Net_Event.FIGHT_SC_RUNE_UPDATE,
        };
        NetworkManager.instance.RegisterMsgHandler(msgNums, NetBackcall);
    }

    /// <summary>
    /// Passed as the callback of the reconnect tip panel shown after sign-in. It switches to the
    /// game scene once that panel calls back.
    /// </summary>
    private void ReLoadScene(object obj)
    {
        WindowManager.instance.SwitchScene(SceneType.Game);
    }

    public void Reset() {
        firstEnter = true;
    }
    /// <summary>
    /// 网络回调
    /// </summary>
    /// <param name="nMessageID">协议号</param>
    /// <param name="pBuffer">数据</param>
    /// <param name="nSize">数据大小</param>
    private void NetBackcall(int nMessageID, byte[]pBuffer, int nSize)
    {

        Debuger.Log("nMessageID="+nMessageID);
        switch (nMessageID)
        {
            case (int)Net_Event.LOGIC_SC_GET_ALL_ITEM_RET://背包道具
                {
                    // The whole item list from the payload is handed to BagData in one call.
                    LOGIC_SC_GET_ALL_ITEM_RET_PROTO protodata = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_ALL_ITEM_RET_PROTO>(pBuffer, nSize);
                    BagData.instance.SetData(protodata);
                }
                break;
            case (int)Net_Event.FIGHT_SC_EVENT_NOTIFY_PROTO:
                {
                    FIGHT_SC_EVENT_NOTIFY_PROTO protodata = ProtobufHelper.ToProtoBuf<FIGHT_SC_EVENT_NOTIFY_PROTO>(pBuffer, nSize);
                    // Each grid gets its own MiniMap.bossNum and then the counter goes up. For
                    // example, with bossNum at 3 and two grids, the broadcasts carry 3 and 4 and
                    // the counter is left at 5.
                    for (int i = 0; i < protodata.grids.Count; i++)
                    {
                        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_boss, 
                                protodata.grids[i].entity_id, 
                                protodata.time, 
                                protodata.event_type, 
                                MiniMap.bossNum, 
                                protodata.grids[i].x, 
                                protodata.grids[i].y);
                        MiniMap.bossNum++;
                    }
                }
                break;
            case (int)Net_Event.LOGIN_SC_SIGN_IN://登陆返回
                {
                    LOGIN_SC_SIGN_IN_PROTO protoData = ProtobufHelper.ToProtoBuf<LOGIN_SC_SIGN_IN_PROTO>(pBuffer, nSize);
                    // For sign-in, result 1 means success; any other value only shows a tip with
                    // the error code.
                    if (protoData.result == 1)
                    {
                        // The DB id is set before the other user fields, as the existing note
                        // asks.
                        UserData.instance.SetDBID(protoData.dbid);//首要设置

                        UserData.instance.SetString("userid", protoData.userid);
                        // ser_time arrives as a string and is parsed to a long here. A non-numeric
                        // value would make long.Parse throw inside this callback.
                        MonoSingleton<TimeManager>.instance.SetDateTime(long.Parse(protoData.ser_time));//设置时间
                        UserData.instance.SetSeverInfo(protoData.serverid, protoData.servername,protoData.createTick);

                        NetworkManager.instance.StartHeartbeat();//心跳

                        int rolecnt = protoData.rolecnt;
                        int fightId = protoData.fightid;
                        DataManager.instance.m_settingdata.Init(protoData.setting);
                        // A positive fightid means the player is still in a fight. The reconnect
                        // tip is shown, and ReLoadScene switches to the game scene when it calls
                        // back. A fightid of 0 or less leads to the hall if roles exist, or else
                        // to role creation.
                        if (fightId > 0)
                        {
                            PanelManager.instance.ShowPanel(PanelType.PanelTip, StringDefine.GameReconnectLoadScene, true, (BackFunc)ReLoadScene);
                        }
                        else
                        {
                            if (rolecnt > 0)
                            {
                                // The hall scene callback adds HallUI to the object named Canvas.
                                // The rematch case below later fetches that component from Canvas.
                                WindowManager.instance.SwitchScene(SceneType.Hall, delegate() {
                                    GameObject obj = GameObject.Find("Canvas");
                                    obj.AddComponent<HallUI>();
                                    return;
                                });
                            }
                            else
                            {
                                WindowManager.instance.SwitchUI(WindowType.CreateRole);
                            }
                        }
                    }
                    else
                    {
                        Tips.instance.Show(new TipsInfo(TipsType.normal, "登录异常，错误码" + protoData.result));
                    }

                    
                }
                break;
            case (int)Net_Event.LOGIC_SC_PROP_UPDATE://道具更新属性
                {
                    LOGIC_SC_PROP_UPDATE_PROTO protoData = ProtobufHelper.ToProtoBuf<LOGIC_SC_PROP_UPDATE_PROTO>(pBuffer, nSize);
                    // The base data is updated before the SDK call, so that call reads the fresh
                    // level, money and other fields from UserData.
                    UserData.instance._UpdateBase(protoData);
                    if (firstEnter)
                    {//第一次上线通知
                        firstEnter = false;
                        SDKManager.instance.OnEnterGame(UserData.instance.dbid, UserData.instance.serverid, UserData.instance.level, UserData.instance.servername
                            ,UserData.instance.roleName, UserData.instance.createTick.ToString(),UserData.instance.viplevel.ToString(), UserData.instance.factionName, 1, UserData.instance.money.ToString());
                    }
                }
                break;


            //匹配
            case (int)Net_Event.MATCHING_SC_MATCHING_RESULT://结果
                {
                    // The match result always broadcasts Team_StopMatching first. It then makes
                    // sure PanelMatching is showing before passing the data to it.
                    MATCHING_SC_MATCHING_RESULT_PROTO protoData = ProtobufHelper.ToProtoBuf<MATCHING_SC_MATCHING_RESULT_PROTO>(pBuffer, nSize);
                    GameObject canvasGameObject = UnityEngine.GameObject.Find("ControlCanvas");
                    GameObject objA = CommonTools.FindChildGameObject(canvasGameObject, "HallUI");//是否大厅 
                    MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Team_StopMatching);
                    bool isentertime = true;//是否可以重新跳转到匹配中
                    PanelBase panel = PanelManager.instance.GetCurrent();
                    bool isopenPanel = PanelManager.instance.panels.ContainsKey(PanelType.PanelMatching);
                    // isentertime goes false only if PanelMatching is registered in panels and is
                    // also the current panel. In every other case ShowPanel runs again.
                    if (panel != null && isopenPanel)//取消匹配，panel还是存在，但不属于匹配中
                    {
                        if (panel.name.Equals(PanelType.PanelMatching.ToString()))
                        {
                            PanelMatching pMatch = panel.GetComponent<PanelMatching>();
                            isentertime = false;
                        }
                    }
                    if (isentertime)
                    {//再次进匹配中
                        PanelManager.instance.ShowPanel(PanelType.PanelMatching);
                    }
                    // This indexes panels by PanelMatching with no check, so it depends on the
                    // entry existing once the branch above has run.
                    PanelManager.instance.panels[PanelType.PanelMatching].GetComponent<PanelMatching>().SetData(protoData);
                }
                break;
            case (int)Net_Event.MATCHING_SC_CONFIRM://接收匹配确认状态
                {
                    MATCHING_SC_CONFIRM_PROTO protoData = ProtobufHelper.ToProtoBuf<MATCHING_SC_CONFIRM_PROTO>(pBuffer, nSize);
                    PanelBase panel = PanelManager.instance.GetCurrent();
                    // The confirm state is passed on only if PanelMatching is the current panel;
                    // otherwise the message has no effect.
                    if (panel != null)
                    {
                        if (panel.name.Equals(PanelType.PanelMatching.ToString()))
                        {
                            PanelMatching pMatch = panel.GetComponent<PanelMatching>();
                            pMatch.SetDataOfConfirm(protoData);
                        }
                    }
                }
                break;
            case (int)Net_Event.MATCHING_SC_REMATCHING://拒绝匹配
                {
                    PanelBase panel = PanelManager.instance.GetCurrent();
                    if (panel != null)
                    {
                        if (panel.name.Equals(PanelType.PanelMatching.ToString()))
                        {
                            MonoSingleton<PanelManager>.instance.DestroyPanel(PanelType.PanelMatching);
                        }
                    }
                    // This needs a Canvas object carrying HallUI, which the hall scene callbacks
                    // in this handler add. The call runs whether or not the matching panel was
                    // destroyed above.
                    GameObject.Find("Canvas").GetComponent<HallUI>().Rematch();//进入匹配界面//大厅才有匹配界面
                }
                break;
            /* ------------------------ 前辈的坑 start-----------------------------*/
            case (int)Net_Event.FIGHT2_SC_LOAD_SCENE://返回战斗数据 //从人物选择界面进入战斗场景
                {
                    // Hero data is parsed and added to the loading data only when a buffer is
                    // present. The panel cleanup and the switch to the game scene run either way.
                    if (pBuffer != null)
                    {
                        FIGHT2_SC_LOAD_SCENE_PROTO protoData = ProtobufHelper.ToProtoBuf<FIGHT2_SC_LOAD_SCENE_PROTO>(pBuffer, nSize);
                        DataManager.instance.AddLoadingData(protoData.heros);
                    }
                    PanelBase panel = PanelManager.instance.GetCurrent();

                    if (panel != null)//大厅关闭匹配界面
                    {
                        if (panel.name.Equals(PanelType.PanelMatching.ToString()))
                        {
                            MonoSingleton<PanelManager>.instance.DestroyPanel(PanelType.PanelMatching);
                        }
                    }

                    // needShowAim is set before SwitchScene, so it is already in place when the
                    // game scene loads.
                    WindowManager.instance.needShowAim = true;
                    WindowManager.instance.SwitchScene(SceneType.Game);
                }
                break;
            /* ------------------------ 前辈的坑 end-----------------------------*/

         
            //签到数据
            case (int)Net_Event.LOGIC_SC_SIGN_UPDATE:
                {
                    LOGIC_SC_SIGN_UPDATE_PROTO protoData = ProtobufHelper.ToProtoBuf<LOGIC_SC_SIGN_UPDATE_PROTO>(pBuffer, nSize);
                    UserData.instance.SetInt("signNum", protoData.signDays);
                    // Any hasSign above 0 is stored as true; 0 or a negative value is stored as
                    // false.
                    UserData.instance.SetBool("isSign", protoData.hasSign > 0 ? true : false);
                    // Listeners are notified only after both sign values are stored.
                    MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Sign_Refresh);
                }
                break;
            //好友
            case (int)Net_Event.LOGIC_SC_GET_RELATION_DATA_RET:
                {
                    LOGIC_SC_GET_RELATION_DATA_RET_PROTO protoData = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_RELATION_DATA_RET_PROTO>(pBuffer, nSize);
                    // data_type 1, 2 and 3 fill the friend, apply and shield lists. Any other
                    // value is ignored.
                    switch (protoData.data_type)
                    {
                        case 1://Friend
                            FriendData.instance.InitData(FriendType.Friend, protoData.player_info);
                            break;
                        case 2://Apply
                            FriendData.instance.InitData(FriendType.Apply, protoData.player_info);
                            break;
                        case 3://Black
                            FriendData.instance.InitData(FriendType.Shield, protoData.player_info);
                            break;
                        default:
                            break;
                    }
                }
                break;
            case (int)Net_Event.LOGIC_SC_NEW_APPLY://新的申请
                {
                    LOGIC_SC_NEW_APPLY_PROTO protoData = ProtobufHelper.ToProtoBuf<LOGIC_SC_NEW_APPLY_PROTO>(pBuffer, nSize);
                    FriendData.instance.AddData(FriendType.Apply, protoData.player_info);
                    
                }
                break;
            case (int)Net_Event.LOGIC_SC_APPLY_FRIEND_RET://接受请求
                {
                    LOGIC_SC_APPLY_FRIEND_RET_PROTO protoData = ProtobufHelper.ToProtoBuf<LOGIC_SC_APPLY_FRIEND_RET_PROTO>(pBuffer, nSize);
                    // Acceptance adds the player to friends and then drops the pending application
                    // with the same player_id.
                    FriendData.instance.AddData(FriendType.Friend, protoData.player_info);
                    FriendData.instance.RemoveData(FriendType.Apply, protoData.player_info.player_id);
                }
                break;
            case (int)Net_Event.LOGIC_CS_GET_RELATION_FRESH_DATA_RET://状态数据
                {
                    LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO protoData = ProtobufHelper.ToProtoBuf<LOGIC_CS_GET_RELATION_FRESH_DATA_RET_PROTO>(pBuffer, nSize);
                    // Each entry is matched to an existing friend by player_id, its state is
                    // rewritten, and it is stored back through UpItemData. dynamicOver is set only
                    // after the whole list has been processed.
                    for (int i = 0; i < protoData.play_list.Count; i++)
                    {
                        StructFriendItemData itemData = FriendData.instance.FindIDData(FriendType.Friend, protoData.play_list[i].player_id);
                        // A nonzero in_fight means OnGame, whatever is_online says. Otherwise an
                        // is_online of 0 means OnLine. A negative value means OffLine with
                        // is_online set to -1. A positive value means OffLine and keeps the
                        // server's value in is_online.
                        if (protoData.play_list[i].in_fight == 0)
                        {
                            if (protoData.play_list[i].is_online == 0)
                            {//在线&不在游戏
                                itemData.state = StructFriendItemData.FriendState.OnLine;
                            }
                            else if (protoData.play_list[i].is_online < 0)
                            {//离线&不在游戏
                                itemData.state = StructFriendItemData.FriendState.OffLine;
                                itemData.is_online = -1;
                            }
                            else { //离线&不在游戏
                                itemData.state = StructFriendItemData.FriendState.OffLine;
                                itemData.is_online = protoData.play_list[i].is_online;
                            }
                        }
                        else
                        {//在线&在游戏
                            itemData.state = StructFriendItemData.FriendState.OnGame;
                        }
                        itemData.model_id = protoData.play_list[i].model_id;
                        itemData.grade = protoData.play_list[i].single_grade;
                        itemData.gradeLv = protoData.play_list[i].single_star_num;
                        itemData.sign = protoData.play_list[i].desc;
                        // Any nonzero has_flag_box becomes true.
                        itemData.has_flag_box = protoData.play_list[i].has_flag_box != 0 ? true : false;

                        FriendData.instance.UpItemData(FriendType.Friend, protoData.play_list[i].player_id, itemData);

                    }
                    FriendData.instance.dynamicOver = true;
                }
                break;
            case (int)Net_Event.LOGIC_SC_DEAL_RELATION_RET://操作
                {
                    LOGIC_SC_DEAL_RELATION_RET_PROTO protoData = ProtobufHelper.ToProtoBuf<LOGIC_SC_DEAL_RELATION_RET_PROTO>(pBuffer, nSize);
                    // deal_type 1 removes the application and asks FriendData for fresh friend
                    // status. Type 2 only removes the application. Type 3 does nothing. Types 4
                    // and 5 remove the player from the shield and friend lists. Other values are
                    // ignored.
                    switch (protoData.deal_type)
                    {
                        case 1://Agree
                            FriendData.instance.RemoveData(FriendType.Apply, protoData.player_id);
                            FriendData.instance.GetFriendDynamic();
                            break;
                        case 2://Refuse
                            FriendData.instance.RemoveData(FriendType.Apply, protoData.player_id);
                            break;
                        case 3://one key//弃用
                            break;
                        case 4://remove black
                            FriendData.instance.RemoveData(FriendType.Shield, protoData.player_id);
                            break;
                        case 5://Remove Friend
                            FriendData.instance.RemoveData(FriendType.Friend, protoData.player_id);
                            break;
                        default:
                            break;
                    }

                }
                break;
            case (int)Net_Event.LOGIC_SC_ADD_BLACK_RET://加入黑名单
                {
                    LOGIC_SC_ADD_BLACK_RET_PROTO protoData = ProtobufHelper.ToProtoBuf<LOGIC_SC_ADD_BLACK_RET_PROTO>(pBuffer, nSize);
                    FriendData.instance.AddData(FriendType.Shield, protoData.player_info);
                }
                break;
            //成就
            case (int)Net_Event.LOGIC_SC_ACHIEVE_DATA: 
                {
                    LOGIC_SC_ACHIEVE_DTA_PROTO protoData = ProtobufHelper.ToProtoBuf<LOGIC_SC_ACHIEVE_DTA_PROTO>(pBuffer, nSize);
                    AchievementData.instance.ForamtData(protoData);
                }
                break;
            case (int)Net_Event.LOGIC_SC_SEND_CLIENT_TEXT://系统提示
                {
                    LOGIC_SC_SEND_CLIENT_TEXT_PROTO clientProto = ProtobufHelper.ToProtoBuf<LOGIC_SC_SEND_CLIENT_TEXT_PROTO>(pBuffer, nSize);
                    // A nonzero servieNoticeType is shifted down by one and cast to TipsType, so
                    // type 1 gives the TipsType member with value 0 and type 2 the one with value
                    // 1. Type 0 means the text comes from the clientMsg table instead.
                    if (clientProto.servieNoticeType != 0)
                    {
                        TipsType tipsType = (TipsType)(clientProto.servieNoticeType - 1);
                        Tips.instance.Show(new TipsInfo(tipsType, clientProto.servieNoticeMsg));   
                    }
                    else
                    {
                        // Rows are filtered by sysId and then matched on msgId equal to textId. If
                        // no row matches, nothing is shown.
                        List<CSVLine> clientList = CSVHelper.instance.GetList("clientMsg", "sysId", clientProto.sysId);
                        CSVLine clientMsg = clientList.Find(delegate(CSVLine data) { return (int)data["msgId"] == clientProto.textId; });
                        if (clientMsg != null)//normal or bloom
                        {
                            // The row's tswz column picks the style: 1 for normal, 2 for bloom.
                            // Any other value shows nothing. In both styles the row's msg is used
                            // as a format string, with the payload's param list as its arguments.
                            if ((int)clientMsg["tswz"] == 1)
                            {//1普通提示
                                Tips.instance.Show(new TipsInfo(TipsType.normal, string.Format((string)clientMsg["msg"], clientProto.param.ToArray())));
                            }
                            else if ((int)clientMsg["tswz"] == 2)
                            {//2绽放提示
                                Tips.instance.Show(new TipsInfo(TipsType.bloom, string.Format((string)clientMsg["msg"], clientProto.param.ToArray())));
                            }
                        }
                    }
                }
                break;
            case (int)Net_Event.LOGIC_SC_RES_ACHIEVE_RWD://成就领取->成就进度
                {
                    LOGIC_SC_RES_ACHIEVE_RWD_PROTO protoData = ProtobufHelper.ToProtoBuf<LOGIC_SC_RES_ACHIEVE_RWD_PROTO>(pBuffer, nSize);
                    AchievementData.instance.ChangeAchieveData(protoData);
                }
                break;
            case (int)Net_Event.LOGIC_SC_RES_ACHIEVE_GRADE_RWD://成就领取->成就等级
                {
                    LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO protoData = ProtobufHelper.ToProtoBuf<LOGIC_SC_RES_ACHIEVE_GRADE_RWD_PROTO>(pBuffer, nSize);
                    AchievementData.instance.ChangeAchieveLv(protoData);
                }
                break;
            //活动
            case (int)Net_Event.LOGIC_SC_NOTIFY_HAS_REWARD://活动状况
                {
                    // This message's payload is not parsed; its arrival alone adds a red-dot count
                    // to Event_Task under the key "0".
                    MonoSingleton<RedManager>.instance.AddRedNum(RedManager.RedType.Event_Task,"0");
                }
                break;
            case (int)Net_Event.LOGIN_SC_CREATE_PLAYER:
                {
                    LOGIN_SC_CREATE_PLAYER_PROTO protodata = ProtobufHelper.ToProtoBuf<LOGIN_SC_CREATE_PLAYER_PROTO>(pBuffer, nSize);
                    // Here, unlike sign-in, success is result 0, and it leads to the hall scene
                    // with the same HallUI setup. Any other result does nothing.
                    if (protodata.result == 0)
                    {
                        WindowManager.instance.SwitchScene(SceneType.Hall, delegate()
                        {
                            GameObject obj = GameObject.Find("Canvas");
                            obj.AddComponent<HallUI>();
                            return;
                        });
                    }
                    
                }
                break;
            //--------------------匹配----------//
            case (int)Net_Event.MATCHING_SC_MATCH:
                {
                    MATCHING_SC_MATCH_PROTO protoData = ProtobufHelper.ToProtoBuf<MATCHING_SC_MATCH_PROTO>(pBuffer, nSize);
                    
                    // match_type 1 is broadcast as true (matching started); any other value is
                    // broadcast as false.
                    bool isStartMatching = protoData.match_type == 1;
                    MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Team_StartMatching, isStartMatching);
                }
                break;
            case (int)Net_Event.MATCHING_SC_STOP_MATCH:
                {
                    MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Team_StopMatching);//匹配取消
                }
                break;
            case (int)Net_Event.FIGHT_SC_RUNE_UPDATE:
                {//符印更新
                    FIGHT_SC_RUNE_UPDATE_PROTO protodata = ProtobufHelper.ToProtoBuf<FIGHT_SC_RUNE_UPDATE_PROTO>(pBuffer, nSize);
                    StoneGameData.instance.SetData(protodata);
                }
                break;
            default:
                {
                    // Reached only by an ID that has no case above. The exception propagates out
                    // of the network callback.
                    throw new System.Exception("定义错误");
                }
        }
    }
}
