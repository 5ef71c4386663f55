/*
 * Drives the team window. After the skin loads, it wires the ready page, the invitation page and
 * the menu. It then picks the alone or group page and keeps MainManager.currentMode in step with
 * that page: wildWar for alone, FightMode for group. Every page change goes through SetState. For
 * alone play, SetState fills the ready page from local data; for a group, it asks the server for
 * the team, and TeamData routes the reply back here through tempPanel. The nested TeamMenu is a
 * pop-up on a member slot offering add friend, kick and view player; it slides in on SetData and
 * hides on any outside click.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.EventSystems;

public class TeamPanel : SceneBase
{
    #region veriables
    /// <summary>
    /// ReadyAlone is 0, ReadyGroup 1 and Invitation 2. The alias members share those values, so no
    /// comparison or switch can tell _1v1v1 or PVP apart from ReadyAlone.
    /// </summary>
    public enum TeamType
    {
        ReadyAlone,
        ReadyGroup,
        Invitation,
        // Other names of the two pages: a 3v3 team plays from the group page, the rest alone.
        _3v3 = ReadyGroup,
        _1v1v1 = ReadyAlone,
        PVP = ReadyAlone,
    }
    /// <summary>
    /// Page last chosen by SetState. TeamReady.SetState reads this field to choose between the
    /// alone and group layouts.
    /// </summary>
    public TeamType curState;
    public TeamReady teamReady;
    TeamInvitation teamInvitation;
    Transform closeBtn;
    Dictionary<string, Button> modeBtns;
    public TeamMenu tempMenu;
    public GameObject helpContext;
    Material grayMaterial;
    #endregion

    #region  override functions
    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/Panel/TeamPanel");
        // Waits for the local hero to exist, because the alone page later reads its entity data
        // through TeamData.GetAloneRoleData.
        yield return new WaitUntil(() => HeroManager.instance.m_heroWC != null);
        yield return base.OnInitSkin();
    }
    protected override IEnumerator Start()
    {
        yield return base.Start();
    }
    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        // Set before SetState runs below. A team update answering GroupSend then refreshes this
        // panel instead of making TeamData open the window again through SwitchUI.
        TeamData.instance.tempPanel = this;
        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Team_UpData);
        // Both pages must exist before SetState, since it calls SetState on each of them.
        teamReady = SkinTransform.Find("ReadyPage").gameObject.AddComponent<TeamReady>();
        teamInvitation = SkinTransform.Find("InvitationPage").gameObject.AddComponent<TeamInvitation>();
        closeBtn = SkinTransform.Find("CloseBtn");
        tempMenu = SkinTransform.Find("MenuNode").gameObject.AddComponent<TeamMenu>();
        helpContext = SkinTransform.Find("HelpContext").gameObject;
        helpContext.SetActive(false);

        modeBtns = new Dictionary<string, Button>();
        modeBtns.Add("ModeBtn_1", SkinTransform.Find("ModeBtn_1").gameObject.GetComponent<Button>());
        modeBtns.Add("ModeBtn_2", SkinTransform.Find("ModeBtn_2").gameObject.GetComponent<Button>());

        // The group page is chosen when a team is already in FightMode, or when the opener passed
        // ReadyGroup as the first page argument, as TeamData does on a team update while the
        // window is closed.
        if (MainManager.currentMode == ReadTeamMode.FightMode || (pageArgs.Length > 0 && (TeamType)pageArgs[0] == TeamType.ReadyGroup))
        {
            SetState(TeamType.ReadyGroup);
            CommonTools.SetGroupButton(modeBtns, "ModeBtn_2", TypeCall);
        }
        else
        {
            //Default Alone
            SetState(TeamType.ReadyAlone);
            CommonTools.SetGroupButton(modeBtns, "ModeBtn_1", TypeCall);
        }

        grayMaterial = new Material(Shader.Find("UI/Mask Gray"));

        // Any outside click closes the help text that TeamReady's help button opens.
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.OutsideClick, (msgid, args) =>
        {
            helpContext.SetActive(false);
        });
    }
    protected override void OnDestroyEnd()
    {
        base.OnDestroyEnd();
        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Team_UpData);
    }
    /// <summary>
    /// Callback for the mode button group: a button gets alpha 0.5 when _b is true and 1 otherwise.
    /// While matching, the other mode's button is forced to 0.5. For example, in FightMode
    /// ModeBtn_1 stays dimmed whatever _b says.
    /// </summary>
    void TypeCall(Transform _tf, bool _b)
    {
        Image img = _tf.GetComponent<Image>();
        Color tempColor = img.color;
        //in mathcing   
        if (TeamData.instance.isMatching)
        {
            if (MainManager.currentMode == ReadTeamMode.FightMode)
            {
                if (_tf.name.Equals("ModeBtn_1"))
                {
                    _b = true;
                }
            }
            else if (MainManager.currentMode == ReadTeamMode.wildWar)
            {
                if (_tf.name.Equals("ModeBtn_2"))
                {
                    _b = true;
                }
            }
        }

        img.color = new Color(tempColor.r, tempColor.g, tempColor.b, (_b ? 0.5f : 1.0f));
    }

    protected override void OnDestroyFront()
    {
        base.OnDestroyFront();
        // Cleared so that TeamData stops refreshing this panel and opens the window anew on the
        // next team update.
        TeamData.instance.tempPanel = null;
    }
    protected override void OnClick(GameObject click)
    {
        base.OnClick(click);
        // Names are split on '_': "ModeBtn_2" gives "ModeBtn" and "2", while "CloseBtn" gives only
        // "CloseBtn".
        string[] tempArray = click.name.Split('_');
        switch (tempArray[0])
        {
            case "ModeBtn":
                // Mode buttons have no effect while a match is running.
                if (!TeamData.instance.isMatching)
                {
                    string title = string.Empty;
                    string info = string.Empty;
                    // In FightMode, either mode button means leaving the team. A lone member signs
                    // out at once; a larger team is asked to confirm first. The page itself isn't
                    // switched here.
                    if (MainManager.currentMode == ReadTeamMode.FightMode)
                    {
                        if (TeamData.instance.RoleCount() == 1)
                        {
                            TeamData.instance.SignOut();
                        }
                        else
                        {
                            title = StringDefine.System_Tips;
                            info = StringDefine.Team_Quit;
                            BackFunc sureFun = delegate(object result)
                            {
                                if ((bool)result)
                                {
                                    TeamData.instance.SignOut();
                                }
                            };
                            string leftstring = StringDefine.Cancel;
                            string rightstring = StringDefine.Sure;
                            MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.TeamTips, title, info, leftstring, rightstring, sureFun);
                        }
                    }
                    else
                    {
                        // Outside FightMode, suffix "1" picks the alone page and any other suffix
                        // picks the group page.
                        SetState(tempArray[1].Equals("1") ? TeamType.ReadyAlone : TeamType.ReadyGroup);
                    }
                }
                break;
            case "CloseBtn":
                // The solo mode is reset to Null only when no match is running; FightMode and a
                // running match keep currentMode as it is.
                if (MainManager.currentMode == ReadTeamMode.wildWar && !TeamData.instance.isMatching)
                {
                    MainManager.currentMode = ReadTeamMode.Null;
                }
                MonoSingleton<WindowManager>.instance.CloseCurrent();
                break;
        }
    }
    /// <summary>
    /// Sets curState first, because TeamReady.SetState reads it. The alone branch fills the ready
    /// page at once from the local hero. Every other value, Invitation included, takes the group
    /// branch, which only sends the team request; the roster reaches the page later through
    /// TeamData's team update.
    /// </summary>
    public void SetState(TeamType type)
    {
        curState = type;
        if (type == TeamType.ReadyAlone)
        {
            CommonTools.SetGroupButton(modeBtns, "ModeBtn_1", TypeCall);
            MainManager.currentMode = ReadTeamMode.wildWar;
            teamReady.SetState(curState, TeamData.instance.GetAloneRoleData());
        }
        else
        {
            CommonTools.SetGroupButton(modeBtns, "ModeBtn_2", TypeCall);
            MainManager.currentMode = ReadTeamMode.FightMode;
            TeamData.instance.GroupSend();
        }

        teamInvitation.SetState(curState);
    }

    #endregion

    /// <summary>
    /// Pop-up menu on the MenuNode object. TeamPanel exposes it as tempMenu, and it opens over a
    /// member slot through SetData.
    /// </summary>
    public class TeamMenu : MonoBehaviour
    {
        RectTransform rect;
        Image bg;
        Button[] btns;

        bool isShow;
        TeamRoleData data;

        bool isFriend;
        bool isLeader;

        void Awake()
        {
            rect = transform.GetComponent<RectTransform>();
            bg = transform.Find("bg").GetComponent<Image>();
            btns = transform.GetComponentsInChildren<Button>();
            // Every child button goes through ClickFun, which tells the buttons apart by object
            // name.
            for (int i = 0; i < btns.Length; i++)
            {
                EventListener.Get(btns[i].gameObject).onClick += ClickFun;
            }
            MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.OutsideClick, EventHandlerCallback);
            // Starts hidden; SetData activates it.
            gameObject.SetActive(false);
        }
        void HideMenu()
        {
            // The bg slides up to local y 220 over 0.15 s, and only when the tween completes are
            // the menu and bg deactivated. isShow skips the call when the menu isn't open.
            if (isShow)
            {
                bg.gameObject.transform.DOLocalMoveY(220, 0.15f).SetEase(Ease.InOutBack).OnComplete(() =>
                {
                    isShow = false;
                    gameObject.SetActive(false);
                    bg.gameObject.SetActive(false);
                });
            }
        }
        void EventHandlerCallback(BroadCastIDEnum eventID, params object[] args)
        {
            HideMenu();
        }
        void ClickFun(GameObject obj)
        {
            switch (obj.name)
            {
                case "AddFriendBtn":
                    // isFriend and isLeader were captured in SetData and aren't rechecked at click
                    // time.
                    if (isFriend)
                    {
                        Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.Friend_Have));
                    }
                    else
                    {
                        FriendData.instance.Add_Friend(data.player_id.ToString());
                        Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.Team_Add_Friend));
                    }
                    break;
                case "KickBtn":
                    if (isLeader)
                    {
                        string title = StringDefine.System_Tips;
                        string info = string.Format(StringDefine.Team_kick, data.name);


                        // Either answer hides the menu, but only a confirmed answer sends the kick
                        // request with this member's player id.
                        BackFunc sureFun = delegate(object result)
                        {
                            if ((bool)result)
                            {
                                WelvoVo.MATCHING_CS_KICK_TEAMMEMBER_PROTO proto = new WelvoVo.MATCHING_CS_KICK_TEAMMEMBER_PROTO();
                                proto.player_id = data.player_id;
                                MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.MATCHING_CS_KICK_TEAMMEMBER, proto);
                            }
                            HideMenu();
                        };
                        string leftString = StringDefine.Cancel;
                        string rightString = StringDefine.Sure;
                        MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.TeamTips, title, info, leftString, rightString, sureFun);
                    }
                    else
                    {
                        Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.Team_kick3));
                    }
                    break;
                case "LookBtn":
                    HideMenu();
                    // The player info window receives the player id as a string.
                    MonoSingleton<WindowManager>.instance.ShowWindow(WindowType.PlayerInfo, data.player_id.ToString());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens the menu on a slot. It copies the slot's world position, moves 20 units down in
        /// anchored space, then reparents while keeping that world position, and slides bg to local
        /// y 0 over 0.15 s. The friend and leader flags are read once per opening.
        /// </summary>
        public void SetData(Transform parentTF, TeamRoleData _data)
        {
            isShow = true;
            data = _data;
            gameObject.SetActive(true);
            transform.position = parentTF.position;

            Vector3 tempPos = ((RectTransform)transform).anchoredPosition3D;
            tempPos.y = tempPos.y - 20f;
            ((RectTransform)transform).anchoredPosition3D = tempPos;
            transform.SetParent(parentTF);
            bg.gameObject.SetActive(true);
            bg.gameObject.transform.DOLocalMoveY(0, 0.15f).SetEase(Ease.Linear);

            isFriend = FriendData.instance.IsFriend(data.player_id);
            isLeader = TeamData.instance.IsLeader();
        }
    }
}
