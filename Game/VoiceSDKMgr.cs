/*
 * Wraps the YouMe voice API to join one voice room in listen-only mode and choose which members
 * are heard. Start initializes the SDK and registers this GameObject's name for callbacks, which
 * arrive in OnEvent as comma-separated strings. SetUserId and SetRoomId have to be called before
 * JoinChannel. The state field moves from LEAVED to JOINING on a successful join call, to JOINED
 * on the join-ok event, to LEAVING_ONE on leave, and back to LEAVED on the leaved-one event.
 * ReceiveMember and RefuseMember keep each member's listen flag in channelUsers so repeated SDK
 * calls are skipped.
 */
using UnityEngine;
using System.Collections.Generic;

public class VoiceSDKMgr : MonoSingleton<VoiceSDKMgr>
{


    /// <summary> 语音频道状态 </summary>
    private volatile YouMe.ChannelState state;
    /// <summary>
    /// Maps a member id to whether that member's voice is listened to. SetRoomId clears it for each
    /// room, and only ReceiveMember and RefuseMember fill it.
    /// </summary>
    private Dictionary<string, bool> channelUsers;

    private string roomId = string.Empty;
    private string userId = string.Empty;
    // Use this for initialization
    void Start()
    {
        // Starts as LEAVED, so the first JoinChannel is allowed.
        state = YouMe.ChannelState.CHANNEL_STATE_LEAVED;
        channelUsers = new Dictionary<string, bool>();

        // The SDK sends its callbacks to the GameObject with this name, which is how OnEvent gets
        // called.
        YouMe.YouMeVoiceAPI.GetInstance().SetCallback(this.gameObject.name);
        YouMe.YouMeErrorCode iRet = YouMe.YouMeVoiceAPI.GetInstance().Init("YOUR_YOUME_APPKEY", "YOUR_YOUME_APPSECRET",
             YouMe.YOUME_RTC_SERVER_REGION.RTC_HK_SERVER, "");
        if(iRet != YouMe.YouMeErrorCode.YOUME_SUCCESS)
        {
            Debug.Log((int)iRet);
        }
    }

    public void SetRoomId(string roomId)
    {
        this.roomId = roomId;
        // channelUsers is null until Start runs, so a call before Start only stores the id.
        if (channelUsers != null)
        {
            if (channelUsers.Count > 0)
            {
                channelUsers.Clear();
            }
        }
    }

    public void SetUserId(string entityId)
    {
        userId = entityId;
    }

    /// <summary>
    /// 加入频道
    /// </summary>
    public void JoinChannel()
    {
        // Does nothing unless the state is LEAVED, so calls while joining, joined or leaving are
        // dropped. The state only advances when the call returns success, so after a failed call
        // it is still LEAVED and JoinChannel can be called again.
        if (state == YouMe.ChannelState.CHANNEL_STATE_LEAVED)
        {
            YouMe.YouMeVoiceAPI.GetInstance().SetVolume( 70);
            YouMe.YouMeErrorCode iRet = YouMe.YouMeVoiceAPI.GetInstance().JoinChannelSingleMode(userId,
                                        roomId, YouMe.YouMeUserRole.YOUME_USER_TALKER_FREE, false);
            Debug.Log("==========Seventest=========join" + iRet.ToString()+"----"+roomId.ToString());
            if (iRet == YouMe.YouMeErrorCode.YOUME_SUCCESS)
            {
                state = YouMe.ChannelState.CHANNEL_STATE_JOINING;
            }
        }
    }

    /// <summary>
    /// 离开频道
    /// </summary>
    public void LeaveChannel()
    {
        // Only acts once the join-ok event has set JOINED; a call made while still JOINING is
        // dropped.
        if (state == YouMe.ChannelState.CHANNEL_STATE_JOINED)
        {
            YouMe.YouMeErrorCode iRet = YouMe.YouMeVoiceAPI.GetInstance().LeaveChannelMultiMode(roomId);
            if (iRet == YouMe.YouMeErrorCode.YOUME_SUCCESS)
            {
                state = YouMe.ChannelState.CHANNEL_STATE_LEAVING_ONE;
            }
        }
    }
    /// <summary>接收某个成员语音</summary>
    /// 
    public void ReceiveMember(string entityId)
    {
        // The SDK is called only when the member is new or the stored flag changes. Example:
        // ReceiveMember("a") twice calls SetListenOtherVoice once, and a RefuseMember("a") after
        // that calls it with false. The flag is stored even when the SDK returns an error.
        if(channelUsers.ContainsKey(entityId))
        {
            if(channelUsers[entityId] == false)
            {
                channelUsers[entityId] = true;
                YouMe.YouMeErrorCode iRet =  YouMe.YouMeVoiceAPI.GetInstance().SetListenOtherVoice(entityId, true);
                if(iRet != YouMe.YouMeErrorCode.YOUME_SUCCESS)
                {
                    Debug.Log("ListenOther-Receive"+(int)iRet);
				    
                }
				Debug.Log("ListenOther-Receive1"+(int)iRet);
			}
        }else
        {
            channelUsers.Add(entityId,true);
            YouMe.YouMeErrorCode iRet = YouMe.YouMeVoiceAPI.GetInstance().SetListenOtherVoice(entityId, true);
            if (iRet != YouMe.YouMeErrorCode.YOUME_SUCCESS)
            {
                Debug.Log("ListenOther-Receive"+(int)iRet);
            }
			Debug.Log("ListenOther-Receive2"+(int)iRet);
        }
    }


    /// <summary>拒绝某个成员语音</summary>
    public void RefuseMember(string entityId)
    {
        // Mirrors ReceiveMember with false. A first refusal still records the member, so a later
        // ReceiveMember reaches the SDK.
        if (channelUsers.ContainsKey(entityId))
        {
            if (channelUsers[entityId] == true)
            {
                channelUsers[entityId] = false;
                YouMe.YouMeErrorCode iRet = YouMe.YouMeVoiceAPI.GetInstance().SetListenOtherVoice(entityId, false);
                if (iRet != YouMe.YouMeErrorCode.YOUME_SUCCESS)
                {
                    Debug.Log("ListenOther-Refuse" + (int)iRet);

                }
            }
        }else
        {
            channelUsers.Add(entityId,false);
            YouMe.YouMeErrorCode iRet = YouMe.YouMeVoiceAPI.GetInstance().SetListenOtherVoice(entityId, false);
            if (iRet != YouMe.YouMeErrorCode.YOUME_SUCCESS)
            {
                Debug.Log("ListenOther-Refuse" + (int)iRet);
            }
        }


    }

    /// <summary>
    /// 回调输出
    /// </summary>
    /// <param name="strParam">中间用','隔开</param>
    void OnEvent(string strParam)
    {
        // Expects at least four fields: event code, error code, channel id and one parameter.
        // Fewer fields throw on the index reads, and a non-numeric first or second field throws in
        // int.Parse.
        string[] param = strParam.Split(',');
        if (param == null)
            return;
        YouMe.YouMeEvent eventType = (YouMe.YouMeEvent)int.Parse(param[0]);
        YouMe.YouMeErrorCode iErrorCode = (YouMe.YouMeErrorCode)int.Parse(param[1]);
        string strChannelID = param[2];
        string strParam1 = param[3];

		Debug.Log ("==========Seventest========="+strParam);
        switch (eventType)
        {
          // 初始化回调
         case YouMe.YouMeEvent.YOUME_EVENT_INIT_OK:
            Debuger.BLog("callback string: init ok");
            break;
         case YouMe.YouMeEvent.YOUME_EVENT_INIT_FAILED:
            Debuger.BLog("callback string: init fail");
            break;           // 初始化失败
                             // 用户加入自己当前所在频道,strParam1为用户ID
         case YouMe.YouMeEvent.YOUME_EVENT_JOIN_OK:
                // A join result that arrives while the state is LEAVING_ALL is ignored, so it
                // cannot switch the state back to JOINED.
                if (state == YouMe.ChannelState.CHANNEL_STATE_LEAVING_ALL)
                    return;
                state = YouMe.ChannelState.CHANNEL_STATE_JOINED;
                //进入频道成功后关闭麦克风
                YouMe.YouMeVoiceAPI.GetInstance().SetMicrophoneMute(true);

                YouMe.YouMeVoiceAPI.GetInstance().SetSpeakerMute(false);//打开扬声器
                break;
         case YouMe.YouMeEvent.YOUME_EVENT_LEAVED_ALL:
                break;
         // Only this event returns the state to LEAVED, so JoinChannel stays blocked after
         // LeaveChannel until this event arrives.
         case YouMe.YouMeEvent.YOUME_EVENT_LEAVED_ONE:
				state = YouMe.ChannelState.CHANNEL_STATE_LEAVED;
                break;
         case YouMe.YouMeEvent.YOUME_EVENT_JOIN_FAILED:	// 进入频道失败，或者长时间与服务器无任何交互，被服务器踢出
				break;
            // 正在重连
         case YouMe.YouMeEvent.YOUME_EVENT_RECONNECTING:
                break;
         case YouMe.YouMeEvent.YOUME_EVENT_RECONNECTED:
                break;
         case YouMe.YouMeEvent.YOUME_EVENT_OTHERS_MIC_OFF:	// 其他人关闭麦克风，param1为userID
                break;
         case YouMe.YouMeEvent.YOUME_EVENT_OTHERS_MIC_ON:		// 其他人打开麦克风
                break;
         case YouMe.YouMeEvent.YOUME_EVENT_OTHERS_SPEAKER_ON:	// 其他人打开扬声器
                break;
         case YouMe.YouMeEvent.YOUME_EVENT_OTHERS_SPEAKER_OFF:	// 其他人关闭扬声器
                break;
         case YouMe.YouMeEvent.YOUME_EVENT_OTHERS_VOICE_ON:	// 其他用户说话
                break;
         case YouMe.YouMeEvent.YOUME_EVENT_OTHERS_VOICE_OFF:	// 其他用户停止说话
                break;
         default:
                break;
        }
    }


    /// <summary>
    /// Both teardown hooks call UnInit, so the SDK is released from whichever of them Unity runs.
    /// </summary>
    void OnDestroy()
    {
        YouMe.YouMeVoiceAPI.GetInstance().UnInit();
    }

    /// <summary>
    /// 程序退出，释放资源
    /// </summary>
    void OnApplicationQuit()
    {
        YouMe.YouMeVoiceAPI.GetInstance().UnInit();
    }
}
