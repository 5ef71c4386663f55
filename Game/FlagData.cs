/*
 * Lazily created singleton that tracks pending flag invites and unclaimed flag-box rewards from
 * two server messages. The constructor registers NetCallBack for both messages, so the handlers
 * are active from the first access to the instance onward. An invite message adds the inviting
 * friend to m_InviteList and updates the FlagInvite red-dot count. An open-box result goes to the
 * active Flag view when m_flag is set, and is otherwise summed into m_rewardProp.
 */
using WelvoVo;
using System.Collections.Generic;

/// <summary>
/// 旗子逻辑数据
/// </summary>
public class FlagData
{
    /// <summary>
    /// Pending invites in arrival order; FlagInvitePanel always shows and removes the item at index
    /// 0.
    /// </summary>
    public List<StructFriendItemData> m_InviteList;
    public Flag m_flag;
    //协议5913
    public Dictionary<int, int> m_rewardProp;
    private static FlagData _instance;
    public static FlagData instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new FlagData();
            }
            return _instance;
        }
    }

    public FlagData()
    {
        this.m_rewardProp = new Dictionary<int, int>();
        this.m_InviteList = new List<StructFriendItemData>();
        int[] msgs = 
        {
            (int)Net_Event.LOGIC_SC_OPEN_FLAG_BOX_RET,
            (int)Net_Event.LOGIC_SC_REC_BOX_INVITE,
        };
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(msgs, NetCallBack);
    }

    void NetCallBack(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch (nMessageID)
        {
            //在线通知有人送我旗子
            case (int)Net_Event.LOGIC_SC_REC_BOX_INVITE:
                LOGIC_SC_REC_BOX_INVITE_PROTO rec_box = ProtobufHelper.ToProtoBuf<LOGIC_SC_REC_BOX_INVITE_PROTO>(pBuffer, nSize);
                // Contains uses the StructFriendItemData Equals override, so the same inviter is
                // listed only once, whatever its other fields hold.
                var data = FriendData.instance.FindIDData(FriendType.Friend, rec_box.invite_player_id);
                if(!m_InviteList.Contains(data))
                    m_InviteList.Add(data);
                MonoSingleton<RedManager>.instance.SetRedNum(RedManager.RedType.FlagInvite, string.Empty, m_InviteList.Count);
                // The tip button is created only while the Hall scene is active and its Canvas has
                // a HallUI.
                if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals("Hall"))
                {
                    var hallUi = UnityEngine.GameObject.Find("Canvas").GetComponent<HallUI>();
                    if (hallUi)
                    {
                        hallUi.m_tipBtn.CreateBtn("flagInvite");
                    }
                }
                break;
            //领取旗子
            case (int)Net_Event.LOGIC_SC_OPEN_FLAG_BOX_RET:
                LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO openFlag = ProtobufHelper.ToProtoBuf<LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO>(pBuffer, nSize);
                {
                    if (m_flag != null)
                    {
                        m_flag.ShowReward(openFlag, false); 
                    }
                    else
                    {

                        // Amounts for the same id are added together. For example, rewards (5, 2)
                        // and (5, 3) give {5: 5}.
                        for (int i = 0; i < openFlag.reward.Count; i++)
                        {
                            if (m_rewardProp.ContainsKey(openFlag.reward[i].id))
                            {
                                int nValue = m_rewardProp[openFlag.reward[i].id];
                                m_rewardProp[openFlag.reward[i].id] = openFlag.reward[i].num + nValue;
                            }
                            else
                            {
                                m_rewardProp.Add(openFlag.reward[i].id, openFlag.reward[i].num);
                            }
                        }
                        // The red-dot count is the number of distinct reward ids, not the total
                        // amount.
                        MonoSingleton<RedManager>.instance.SetRedNum(RedManager.RedType.Flag, string.Empty, m_rewardProp.Count);
                    }
                }
                break;
        }
    }
}
