/*
 * Holds the client's team state as a lazily created singleton: three seats, the matching flag and
 * the open team window. Its constructor registers NetBackcall for team update, team invite and
 * stop match messages, so none of them is handled until TeamData.instance is first used. A team
 * update rewrites the seats and moves known players back to their former seats, with the local
 * player in the middle. It then broadcasts the member count and either refreshes or opens the team
 * window. Sign-out, team requests and invite replies go out as protocol messages.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

public class TeamData
{
    private static TeamData _instance;
    public static TeamData instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new TeamData();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Quiet flag for group matching, written by the ready page's toggle and read back each time
    /// that page refreshes.
    /// </summary>
    public bool IsQuiet { get; set; }
    /// <summary>
    /// The open team window, set by TeamPanel when its skin loads and cleared when it is destroyed.
    /// When null, a team update opens the window instead of refreshing it.
    /// </summary>
    public TeamPanel tempPanel { get; set; }

    UnityEngine.UI.Text text;
    TeamFlag teamWaiting;
    //tempData
    TeamRoleData[] roleDatas;

    /// <summary>
    /// Ids recorded by ClickAdd, with no duplicates.
    /// </summary>
    List<long> clickID = new List<long>();

    /// <summary>
    /// While true, mode buttons are ignored, the match button is grayed and SignOut also leaves the
    /// match room.
    /// </summary>
    public bool isMatching;
    /// <summary>
    /// Set by SignOut and read on the next stop-match message to choose the group page over the
    /// alone page.
    /// </summary>
    bool isRetain;

    public TeamData()
    {
        IsQuiet = false;
        //create 
        roleDatas = new TeamRoleData[3];
        // Seat i starts empty with index i.
        for (int i = 0; i < roleDatas.Length; i++)
        {
            roleDatas[i] = new TeamRoleData();
            roleDatas[i].isNull = true;
            roleDatas[i].index = i;
        }

		int[] arr_teamProtos = new int[] {(int)Net_Event.MATCHING_SC_TEAM_UPDATE, 
			(int)Net_Event.MATCHING_SC_TEAM_INVITE, (int)Net_Event.MATCHING_SC_STOP_MATCH};

		// A single handler serves all three message ids and tells them apart by id.
		MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(arr_teamProtos, this.NetBackcall);
    }
    /// <summary>
    /// Builds a fresh three-seat roster for alone play with only seat 1, the middle one, filled
    /// from the local hero. The name comes from entity field "2" and the model from "1"; the grade
    /// is 1 unless match record 1 has entries. Seats 0 and 2 stay empty.
    /// </summary>
    public TeamRoleData[] GetAloneRoleData()
    {
        TeamRoleData[] tempData = new TeamRoleData[3];
        for (int i = 0; i < tempData.Length; i++)
        {
            tempData[i].isNull = true;
            tempData[i].isAlone = true;
            tempData[i].index = i;
        }

        EntityData data = HeroManager.instance.m_heroWC.m_entityData;
        tempData[1].isNull = false;
        tempData[1].name = data.GetString("2");
        tempData[1].isAlone = true;
        tempData[1].index = 1;
        tempData[1].model = HeroManager.instance.m_heroWC.m_entityData.GetInt("1");
        tempData[1].grade = 1;
        if (PlayerInfoData.instance.matchDic.ContainsKey(1))
        {
            if (PlayerInfoData.instance.matchDic[1].matchInfo.Count > 0)
            {
                tempData[1].grade = PlayerInfoData.instance.matchDic[1].matchInfo[1].grade;
            }
        }
        return tempData;
    }
    /// <summary>
    /// Returns the live array itself, so changes made by a caller change the team state.
    /// </summary>
    public TeamRoleData[] GetGroupRoleData()
    {
        return roleDatas;
    }
    /// <summary>
    /// Counts occupied seats, from 0 to 3.
    /// </summary>
    public int RoleCount()
    {
        int count = 0;
        for (int i = 0; i < roleDatas.Length; i++)
        {
            if (!roleDatas[i].isNull)
            {
                count++;
            }
        }
        return count;
    }
    /// <summary>
    /// Each call creates a new GameObject, and the field then refers only to the newest one.
    /// </summary>
    public void CreateTeamWaiting()
    {
        GameObject go = new GameObject("teamWaiting");
        teamWaiting = go.AddComponent<TeamFlag>();
    }
    void NetBackcall(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch (nMessageID)
        {
            case (int)Net_Event.MATCHING_SC_STOP_MATCH:
                // With the window open, the page switches to group if the last SignOut asked to
                // retain and to alone otherwise. The broadcast then lets the ready page unlock its
                // controls.
                if (tempPanel)
                {
                    tempPanel.SetState(isRetain ? TeamPanel.TeamType.ReadyGroup : TeamPanel.TeamType.ReadyAlone);
                }
                MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Team_StopMatching);
                break;
            case (int)Net_Event.MATCHING_SC_TEAM_UPDATE:
                WelvoVo.MATCHING_SC_TEAM_UPDATE_PROTO panelProto = ProtobufHelper.ToProtoBuf<WelvoVo.MATCHING_SC_TEAM_UPDATE_PROTO>(pBuffer, nSize);
                // Seat ids taken before the seats are overwritten: the old ids of seats 0 and 2 (0
                // when empty) and the local user's id for seat 1, which pins the local player to
                // the middle seat.
                long[] tempID = new long[] { roleDatas[0].isNull ? 0 : roleDatas[0].player_id, long.Parse(UserData.instance.dbid), roleDatas[2].isNull ? 0 : roleDatas[2].player_id };
                int leaderIndex = -1;
                // Seats are filled in server order. Seats past the member count are marked empty
                // and lose leader status, but keep their old name and id.
                for (int i = 0; i < roleDatas.Length; i++)
                {
                    if (i < panelProto.team_members.Count)
                    {
                        roleDatas[i].isNull = false;
                        roleDatas[i].is_leader = panelProto.team_members[i].is_leader;
                        if (roleDatas[i].is_leader)
                        {
                            leaderIndex = i;
                        }
                        roleDatas[i].name = panelProto.team_members[i].name;
                        roleDatas[i].player_id = panelProto.team_members[i].player_id;
                        roleDatas[i].model = panelProto.team_members[i].skin_id;
                        roleDatas[i].grade = panelProto.team_members[i].grade;
                        roleDatas[i].star = panelProto.team_members[i].star;
                    }
                    else
                    {
                        roleDatas[i].isNull = true;
                        roleDatas[i].is_leader = false;
                    }
                }

                // Moves each remembered player back to their old seat by swapping. Example: the
                // seats were [empty, Me, empty] and the server sends [Me, A], giving [Me, A,
                // empty]. For i = 1, Me is found at 0 and swapped, ending as [A, Me, empty].
                for (int i = 0; i < tempID.Length; i++)
                {
                    long playerID = tempID[i];
                    if (playerID == 0)
                        continue;

                    int index = System.Array.FindIndex<TeamRoleData>(roleDatas, (s) => { return s.player_id == playerID; });

                    if (index != i && index != -1)
                    {
                        TeamRoleData temp = roleDatas[i];
                        roleDatas[i] = roleDatas[index];
                        roleDatas[index] = temp;
                    }
                }

                // Kick rights and friend flags are only refreshed when the update names a leader;
                // the leader's seat is looked up again after the swaps.
                if (leaderIndex != -1)
                {
                    // isKick is the same for every seat: whether the local user is the leader.
                    bool isLeader = IsLeader();
                    for (int i = 0; i < roleDatas.Length; i++)
                    {
                        roleDatas[i].isKick = isLeader; 
                        roleDatas[i].isFriend = IsFrined(roleDatas[i].player_id);
                    }
                }
                // The broadcast carries the number of occupied seats.
                MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Team_UpData
                    , System.Array.FindAll<TeamRoleData>(roleDatas, s => !s.isNull).Length);
                if (tempPanel)
                {
                    tempPanel.teamReady.SetState(TeamPanel.TeamType.ReadyGroup, roleDatas);
                }
                else
                {
                    // With no window open, the team window opens on the group page; TeamPanel
                    // reads ReadyGroup from its first page argument.
                    MonoSingleton<WindowManager>.instance.SwitchUI(WindowType.TeamPanel, TeamPanel.TeamType.ReadyGroup);
                }
                break;
            case (int)Net_Event.MATCHING_SC_TEAM_INVITE:
                // Invites are shown only when this setting is 1 and the Hall scene is active;
                // otherwise no reply is sent.
                if (MonoSingleton<DataManager>.instance.m_settingdata.GetVal(SettingProp.IS_AUTO_TEAM_INVITED) == 1)
                {
                    if (SceneManager.GetActiveScene().name.Equals("Hall"))
                    {
                        WelvoVo.MATCHING_SC_TEAM_INVITE_PROTO invivationProto = ProtobufHelper.ToProtoBuf<WelvoVo.MATCHING_SC_TEAM_INVITE_PROTO>(pBuffer, nSize);
                        string title = StringDefine.Team_Invivation;
                        string info = invivationProto.name + StringDefine.Team_Invivation_info;
                        // Both buttons answer the invite, with the dialog result sent as is_agree.
                        // Afterwards, a current scene named after the team window is closed.
                        BackFunc sureFun = delegate(object value)
                        {
                            WelvoVo.MATCHING_CS_REPLY_INVITE_PROTO panelProto2 = new WelvoVo.MATCHING_CS_REPLY_INVITE_PROTO();
                            panelProto2.is_agree = (bool)value;
                            panelProto2.team_id = invivationProto.team_id;
                            MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.MATCHING_CS_REPLY_INVITE, panelProto2);
                            GameObject cusScene = MonoSingleton<WindowManager>.instance.GetCurrentScene();
                            if (cusScene != null)
                            {
                                if (cusScene.name.Equals(WindowType.TeamPanel.ToString()))
                                {
                                    MonoSingleton<WindowManager>.instance.CloseCurrent();
                                }
                            }
                        };
                        string leftString = StringDefine.Team_Invivation_Cancel;
                        string rightString = StringDefine.Team_Invivation_Sure;
                        MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.TeamTips, title, info, leftString, rightString, sureFun);
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Linear search of the friend list by player id.
    /// </summary>
    bool IsFrined(long playerID)
    {
        List<StructFriendItemData> tempdatas = FriendData.instance.GetData(FriendType.Friend);
        for (int j = 0; j < tempdatas.Count; j++)
        {
            if (tempdatas[j].player_id == playerID)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Compares each occupied seat's player id, as a string, with UserData.dbid. Returns false when
    /// the local user has no seat or that seat isn't the leader.
    /// </summary>
    public bool IsLeader()
    {
        string userID = UserData.instance.dbid;
        for (int i = 0; i < roleDatas.Length; i++)
        {
            if (!roleDatas[i].isNull && roleDatas[i].player_id.ToString().Equals(userID))
            {
                if (roleDatas[i].is_leader)
                {
                    return true;
                }
            }
        }
        return false;
    }
    public bool IsTeaming(long _playerID)
    {
        for (int i = 0; i < roleDatas.Length; i++)
        {
            if (!roleDatas[i].isNull && roleDatas[i].player_id == _playerID)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Sends an empty team request; the seats change only when a team update message arrives.
    /// </summary>
    public void GroupSend()
    {
        WelvoVo.MATCHING_CS_REQUEST_TEAM_PROTO proto = new WelvoVo.MATCHING_CS_REQUEST_TEAM_PROTO();
        MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.MATCHING_CS_REQUEST_TEAM, proto);
    }
    /// <summary>
    /// Records isRetain for the next stop-match message, then sends up to two messages: quit room
    /// while matching and quit team in FightMode. Seats and flags aren't changed here.
    /// </summary>
    public void SignOut(bool _isRetain = false)
    {
        isRetain = _isRetain;

        if (isMatching)
        {
            WelvoVo.MATCHING_CS_QUIT_ROOM_PROTO proto = new WelvoVo.MATCHING_CS_QUIT_ROOM_PROTO();
            MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.MATCHING_CS_QUIT_ROOM, proto);
        }
        if (MainManager.currentMode == ReadTeamMode.FightMode)
        {
            WelvoVo.MATCHING_CS_QUIT_TEAM_PROTO proto = new WelvoVo.MATCHING_CS_QUIT_TEAM_PROTO();
            MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.MATCHING_CS_QUIT_TEAM, proto);
        }
    }
    /// <summary>
    /// -1 clears the list; any other id is added once, and repeats are ignored.
    /// </summary>
    public void ClickAdd(long _id)
    {
        if (_id == -1)
        {
            clickID.Clear();
            return;
        }
        if (clickID.IndexOf(_id) == -1)
        {
            clickID.Add(_id);
        }
    }
    /// <summary>
    /// True from the moment ClickAdd records the id until a -1 clears the list.
    /// </summary>
    public bool Clicked(long _id)
    {
        return clickID.IndexOf(_id) == -1 ? false : true;
    }
}
