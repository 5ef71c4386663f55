/*
 * Runs a two-page flag screen: page one lets the viewed player draw task cards, pick one and act
 * on it, and page two shows a box whose progress rises as players inject power into it, with a
 * cooldown, an injection record and a friend-invite panel. OnInitSkinDown finds the UI nodes,
 * wires every button to myClick, registers NetCallBack for six server replies and asks for the
 * flag data. Each reply then lands in NetCallBack, which updates the shared fields and redraws the
 * UI. myClick dispatches on GameObject names, splitting names such as "Normal_2" or "Head_<id>" so
 * the part after the underscore carries a card index or a player id. Two timers run beside this:
 * the Timer coroutine counts the injection cooldown down once a second, and RepeatProgress,
 * invoked every 0.1 s, eases the progress bar toward the latest server value.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using WelvoVo;

public class Flag : SceneBase
{
    /// <summary>
    /// Time the outer cards take to spread in Diffuse; Flip is invoked after twice this value, so 1
    /// second with the 0.5 set in OnInitSkinDown.
    /// </summary>
    private float m_delay;

    //选中的翻牌
    private int m_selectCard;

    //Flag状态
    private int m_curStatus;

    /// <summary>
    /// Task ids from the server's choose_list; CardBtn builds one card per id in this order and
    /// looks each id up in the flag CSV table.
    /// </summary>
    private int[] m_cards;

    //当前页
    private int m_curPage;

    /// <summary>
    /// Card transforms in the same order as m_cards, so index i matches the "Normal_i" button name
    /// and the 1-based index i+1 used by the choose request and reply.
    /// </summary>
    private List<Transform> m_cardGroups;
    /// <summary>
    /// Action button on page one; what a click does depends on m_curStatus.
    /// </summary>
    private Transform m_flagBtn;

    /// <summary>
    /// Flag CSV table that SetCard reads for each card's name, text, type, star count and target
    /// number.
    /// </summary>
    private CSVTable m_csvTable;

    /// <summary>
    /// Root of page one (cards); OnToggleClick shows it only while m_curPage is page one.
    /// </summary>
    private Transform m_midBg1;
    /// <summary>
    /// Root of page two (box, progress, record and invite); shown only while m_curPage is page two.
    /// </summary>
    private Transform m_midBg2;

    /// <summary>
    /// Player ids picked in the invite panel; IsShowInvite clears it on every open and close, so
    /// picks never carry over to the next panel.
    /// </summary>
    private List<long> m_InviteList;
    private Transform m_reward;
    private Transform m_inviteTran;
    //“注入活力”处提示时长
    private int m_TimeLeftNum;
    /// <summary>
    /// Seconds left before another injection is allowed; 0 means ready, an injection reply sets it
    /// to 5 and Timer counts it down.
    /// </summary>
    private int m_TimeLeftNum1;
    //剩余次数
    private int m_todayLeftNum;
    //TimeLeft
    private Text m_TimeLeft;
    /// <summary>
    /// Text shown in place of page one when the owner has no attempts left today.
    /// </summary>
    private Transform m_NoTime;
    //Flag的状态
    private int m_FlagStatus;
    /// <summary>
    /// Red dot on the second page toggle; found in InitPage and shown while FlagData holds
    /// unclaimed rewards.
    /// </summary>
    private Image m_red;
    //进度读条
    private Image m_progress;
    //进度文本
    private Text m_progressText;
    /// <summary>
    /// Id of the player whose flag is shown, taken from pageArgs[0]; the box, record and injection
    /// requests parse it with long.Parse, so it must hold a numeric id before they are sent.
    /// </summary>
    private string m_playerId;

    /// <summary>
    /// Target progress (0 to 100) that RepeatProgress eases toward.
    /// </summary>
    private int m_curProgress = 0;
    /// <summary>
    /// Progress value currently drawn on the bar.
    /// </summary>
    private int m_oldProgress = 0;
    /// <summary>
    /// Message ids passed to RegisterMsgHandler; OnDestroyEnd unregisters the same array.
    /// </summary>
    private int[] m_netId;
    /// <summary>
    /// True until the first flag data reply; that reply picks the start page and builds the page
    /// toggles once.
    /// </summary>
    private bool m_isFirstIn;
    /// <summary>
    /// True right after page two is entered, so the next box reply snaps the bar instead of
    /// animating it and leaves the cooldown at 0.
    /// </summary>
    private bool m_isFirstInPage2;
    /// <summary>
    /// True when the viewed id equals the local player's dbid; only then do page one, the invite
    /// button and the owner-only data fields appear.
    /// </summary>
    private bool m_IsMe = false;
    /// <summary>
    /// Gate for RepeatProgress; set by ShowChest when a new target arrives and cleared once the bar
    /// reaches it.
    /// </summary>
    private bool m_IsRepeatProgress;

    /// <summary>
    /// List that shows the injection record rows.
    /// </summary>
    private DynamicInfinityListRenderer m_recordDI;
    /// <summary>
    /// 3D box model under Chassis; its Animator plays "Idle" at rest and "Open" when rewards are
    /// shown.
    /// </summary>
    private GameObject m_BoxObj;
    /// <summary>
    /// Sets the title, money display, frame type and skin prefab path before the base class loads
    /// the skin.
    /// </summary>
    protected override IEnumerator OnInitSkin()
    {
        titleName = StringDefine.Title_Flag;
        isShowMoney = true;
        frameType = FrameType.Normal;
        SetMainSkinPath("Prefabs/UI/Flag/Flag");
        yield return base.OnInitSkin();
    }
    /// <summary>
    /// Runs after the skin is loaded: resets the state, finds the nodes, wires the buttons, loads
    /// the box model, registers the message handlers and only then sends the first flag data
    /// request and starts both timers, so the reply has a handler to arrive at.
    /// </summary>
    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        #region 初始化参数
        m_cardGroups = new List<Transform>();
        m_selectCard = -1;
        m_curStatus = (int)Flag_Status.Fail;
        m_TimeLeftNum = 0;
        m_TimeLeftNum1 = 0;
        m_todayLeftNum = 0;
        m_playerId = string.Empty;

        m_midBg1 = SkinTransform.Find("MidFloor/Mid1");
        m_midBg2 = SkinTransform.Find("MidFloor/Mid2");
        m_NoTime = SkinTransform.Find("MidFloor/Text");
        m_delay = 0.5f;
        m_reward = SkinTransform.Find("Reward");
        m_isFirstIn = true;
        m_isFirstInPage2 = true;
        m_IsRepeatProgress = false;
        m_inviteTran = m_midBg2.Find("InviteFrame/Bg");

        m_flagBtn = m_midBg1.Find("FlagBtn");
        // Each listener passes its own button's GameObject, so myClick can dispatch on that
        // object's name.
        m_flagBtn.GetComponent<Button>().onClick.AddListener(() => { myClick(m_flagBtn.gameObject); });
        m_csvTable = CSVHelper.instance.SelectFrom(CSVNametype.flag);
        m_InviteList = new List<long>();
        // Stores a reference to this scene in the shared FlagData singleton.
        FlagData.instance.m_flag = this;
        m_IsMe = false;
        // With no page arguments m_playerId stays empty and m_IsMe stays false, so the screen acts
        // as a view of another player's flag.
        if(pageArgs.Length > 0)
        {
            m_playerId = (string)pageArgs[0];
            m_IsMe = m_playerId.Equals(UserData.instance.dbid);
        }
        Transform gift = m_midBg2.Find("Chassis/Gift");
        gift.GetComponent<Button>().onClick.AddListener(() => { myClick(gift.gameObject); });

        // The box prefab is cloned under Chassis with a scale of 300 and a negative z offset; if
        // the load fails, no model is created.
        GameObject obj = ResourceManager.instance.Load<GameObject>("Prefabs/Model/MagicItem/FlagBox1");
        if (obj)
        {
            GameObject model = GameObject.Instantiate(obj);
            if (model)
            {
                model.transform.SetParent(m_midBg2.Find("Chassis"));
                model.transform.localPosition = new Vector3(-5, -10, -100);
                model.transform.localRotation = Quaternion.Euler(new Vector3(5, -120, 10));
                model.transform.localScale = new Vector3(300, 300, 300);
                model.name = "Box";
                model.transform.GetComponent<Animator>().Play("Idle");
                m_BoxObj = model;
            }
        }
        Button btn = m_midBg2.Find("Record").GetComponent<Button>();
        btn.onClick.AddListener(() => { myClick(btn.gameObject); });

        Button btn1 = m_midBg2.Find("PanelFloor").GetComponent<Button>();
        // PanelFloor is the backdrop behind the record and invite frames; clicking it closes both
        // and plays the button sound with false.
        btn1.onClick.AddListener(() => { myClick(btn1.gameObject,false); });

        Button btn2 = m_midBg2.Find("Invite").GetComponent<Button>();
        btn2.onClick.AddListener(delegate (){myClick(btn2.gameObject);});
        // Only the owner can invite friends to their box.
        if(!m_IsMe)
        {
            btn2.gameObject.SetActive(false);
        }
        Transform cancel = m_inviteTran.Find("Cancel");
        cancel.GetComponent<Button>().onClick.AddListener(() => { myClick(cancel.gameObject); });

        Transform sure = m_inviteTran.Find("Sure");
        sure.GetComponent<Button>().onClick.AddListener(() => { myClick(sure.gameObject); });

        m_TimeLeft = m_midBg2.Find("Count/Text1").GetComponent<Text>();
        m_progressText = m_midBg2.Find("Floor/Progress/Text").GetComponent<Text>();
        m_progress = m_midBg2.Find("Floor/Progress/Bar").GetComponent<Image>();

        m_recordDI = m_midBg2.Find("RecordFrame/Bg/ScrollView/Content").GetComponent<DynamicInfinityListRenderer>();
        // Rows are RecordItem renderers; they get filled later through Refresh.
        m_recordDI.InitRendererList<RecordItem>(null, null);

        //注册消息
        m_netId = new int[] { (int)Net_Event.LOGIC_SC_GET_FLAG_DATA_RET, (int)Net_Event.LOGIC_SC_CHOOSE_FLAG_RET, (int)Net_Event.LOGIC_SC_INJECT_POWER_RET,
        (int)Net_Event.LOGIC_SC_GET_FLAG_BOX_RET,(int)Net_Event.LOGIC_SC_OPEN_FLAG_BOX_RET,(int)Net_Event.LOGIC_SC_GET_INJECT_RECORD_RET};
        // From here on every listed reply is routed to NetCallBack.
        NetworkManager.instance.RegisterMsgHandler(m_netId, NetCallBack);
        #endregion
        LOGIC_CS_GET_FLAG_DATA_PROTO mm = new LOGIC_CS_GET_FLAG_DATA_PROTO();
        NetworkManager.instance.SendMsg((int)Net_Event.LOGIC_CS_GET_FLAG_DATA, mm);
        // Timer loops for the life of the scene; RepeatProgress starts at once and then repeats
        // every 0.1 seconds.
        StartCoroutine(Timer());
        InvokeRepeating("RepeatProgress", 0.0f, 0.1f);
    }
    /// <summary>
    /// Removes the handlers registered in OnDestroyEnd's counterpart, using the same id array.
    /// </summary>
    protected override void OnDestroyEnd()
    {
        NetworkManager.instance.UnRegisterMessageHandler(m_netId);
    }
    #region 初始化页

    /// <summary>
    /// Builds the page toggles, but only if ButtonGroup has exactly two children named Btn1 and
    /// Btn2. It is called once, from the first flag data reply, after m_curPage is set. Since the
    /// listeners are added before isOn is set, turning the start page on can run OnToggleClick for
    /// it.
    /// </summary>
    private void InitPage()
    {
        int num = 2;
        Transform buttonGroup = SkinTransform.Find("ButtonGroup");
        if (buttonGroup.childCount.Equals(num))
        {
            Toggle[] btns = new Toggle[num];
            for (int i = 0; i < buttonGroup.childCount; i++)
            {
                btns[i] = buttonGroup.Find("Btn" + (i + 1)).GetComponent<Toggle>();
                Toggle _t = btns[i];
                // The second toggle carries the red dot for unclaimed rewards.
                if(i == 1)
                {
                    m_red = ((Transform)_t.transform.Find("Red")).GetComponent<Image>();
                    if (FlagData.instance.m_rewardProp.Count > 0)
                    {
                        m_red.gameObject.SetActive(true);
                    }
                }
                // _t is a fresh local in each pass, so each lambda holds its own toggle rather
                // than a shared loop variable.
                btns[i].onValueChanged.AddListener((bool value) => { OnToggleClick(_t, value); });
            }
            btns[m_curPage].isOn = true;
            // Highlights the start page's label with the same colour that OnToggleClick uses for a
            // selected toggle.
            btns[m_curPage].transform.Find("Label").GetComponent<Text>().color = new Color(137.0f / 255.0f, 63.0f / 255.0f, 28.0f / 255.0f);
            // A visitor sees only page two, which is also the page m_curPage starts on for them.
            if(!m_IsMe)
            {
                btns[(int)Flag_Page.Page1].gameObject.SetActive(false);
            }
        }
    }
    #endregion

    /// <summary>
    /// Moves the drawn value 20% of the remaining gap per call and rounds up, so a rising bar gains
    /// at least 1 per tick. For example, going from 40 to 60 draws 44, 48, 52 and so on, and the
    /// steps end at exactly 60, because Lerp never passes the target and rounding up an integer
    /// target keeps it there.
    /// </summary>
    private void RepeatProgress()
    {
        if(m_IsRepeatProgress)
        {
            int pro = Mathf.CeilToInt(Mathf.Lerp(m_oldProgress, m_curProgress, 0.2f));
            if(pro >= m_curProgress)
            {
                m_oldProgress = m_curProgress;
                m_IsRepeatProgress = false;
            }
            m_oldProgress = pro;
            // The box progress scale is 0 to 100, so 60 fills 0.6 of the bar and reads "60/100".
            m_progress.fillAmount = (float)pro / 100;
            m_progressText.text = pro + "/" + 100;
        }
    }
    #region 设置页
    /// <summary>
    /// Draws the box page from a box reply, but only when the reply's player_id matches the viewed
    /// player, compared as strings.
    /// </summary>
    private void ShowChest(LOGIC_SC_GET_FLAG_BOX_RET_PROTO msg)
    {
        if (m_playerId.Equals(msg.player_id.ToString()))
        {
            Transform Des1 = m_midBg2.Find("Floor/Des1");
            // Fills the description with 20, the same percentage the injection tip uses for a
            // non-critical hit.
            Des1.GetComponent<Text>().text = string.Format(StringDefine.StrikeChance, 20);
            Transform chest = m_midBg2.Find("Chassis/Count/Text");
            chest.GetComponent<Text>().text = msg.box_num.ToString();
            Transform myFlagCount = m_midBg2.Find("Count/Text");
            // Shows the remaining injections that the last flag data reply or injection reply left
            // in m_TimeLeftNum.
            myFlagCount.GetComponent<Text>().text = m_TimeLeftNum.ToString();
            // The first reply after entering page two, or a value of 0 or less, is drawn at once;
            // later replies set a target for RepeatProgress to animate toward.
            if (m_isFirstInPage2 || msg.cur_box_power <= 0)
            {
                m_progress.fillAmount = (float)msg.cur_box_power / 100;
                m_progressText.text = msg.cur_box_power + "/" + 100;
                m_oldProgress = msg.cur_box_power;
            }
            else
            {
                m_curProgress = msg.cur_box_power;
                m_IsRepeatProgress = true;
            }
            // A box reply that arrives with no cooldown running starts a 5 second cooldown, except
            // the first one after entering page two, which only clears the first-entry flag.
            if (m_TimeLeftNum1 == 0)
            {
                if (m_isFirstInPage2)
                {
                    m_TimeLeftNum1 = 0;
                    m_isFirstInPage2 = false;
                }
                else
                {
                    m_TimeLeftNum1 = 5;
                }
            }
        }
    }
    /// <summary>
    /// Hands the record rows to the list and redraws it.
    /// </summary>
    private void Refresh(List<RecordInfo> data)
    {
        m_recordDI.SetData(data);
        m_recordDI.RefreshData();
    }
    /// <summary>
    /// Runs for both selecting and deselecting a toggle. The page roots are redrawn from m_curPage
    /// in either case, so the deselect event from the other toggle leaves the same page shown,
    /// while the label colour follows v.
    /// </summary>
    private void OnToggleClick(Toggle t, bool v)
    {
        //true代表选择，false代表取消
        if (v)
        {
            SoundDefine.PlayEffectOfButton();
            switch (t.name)
            {
                case "Btn1":
                    m_curPage = (int)Flag_Page.Page1;
                    break;
                case "Btn2":
                    m_curPage = (int)Flag_Page.Page2;
                    // Entering page two resets the first-entry flag so the box reply requested
                    // next snaps the bar, then asks for the box data.
                    m_isFirstInPage2 = true;
                    GetBoxData();
                    break;
            }
            // Unclaimed rewards pop up only for the owner, each time page two is entered.
            if(m_IsMe && m_curPage == (int)Flag_Page.Page2)
            {
                if(FlagData.instance.m_rewardProp.Count > 0)
                {
                    ShowReward1();
                }
            }
        }
        m_midBg1.gameObject.SetActive(m_curPage == (int)Flag_Page.Page1);
        m_midBg2.gameObject.SetActive(m_curPage == (int)Flag_Page.Page2);
        // Runs after the page roots are set, so it can hide page one again when the owner has no
        // attempts left.
        CheckFlagLeftTime();
        t.transform.Find("Label").GetComponent<Text>().color = v ? new Color(137.0f / 255.0f, 63.0f / 255.0f, 28.0f / 255.0f) : new Color(36.0f / 255.0f, 62.0f / 255.0f, 102.0f / 255.0f);
    }

    /// <summary>
    /// Requests the viewed player's box state; the reply goes through NetCallBack to ShowChest.
    /// </summary>
    private void GetBoxData()
    {
        LOGIC_CS_GET_FLAG_BOX_PROTO msg = new LOGIC_CS_GET_FLAG_BOX_PROTO();
        msg.player_id = long.Parse(m_playerId);
        NetworkManager.instance.SendMsg((int)Net_Event.LOGIC_CS_GET_FLAG_BOX, msg);
    }

    #endregion
    #region 购买物品
    /// <summary>
    /// 点击事件调用
    /// </summary>
    /// <param name="click"></param>
    protected override void OnClick(GameObject click)
    {
        // Only CloseBtn is handled here; the other buttons call myClick through their own
        // listeners.
        switch (click.name)
        {
            case "CloseBtn":
                SoundDefine.PlayEffectOfButton(false);
                WindowManager.instance.CloseCurrent();
                break;
        }
    }
    /// <summary>
    /// 显示Flag
    /// </summary>
    private void ShowFlag()
    {
        // Resets the action state to Fail and shows CardBtn, so the next step is dealing the
        // cards.
        m_curStatus = (int)Flag_Status.Fail;
        Button cardBtn = m_midBg1.Find("CardBtn").GetComponent<Button>();
        cardBtn.gameObject.SetActive(true);
        // Earlier listeners are cleared first, so a single click runs the CardBtn case once.
        cardBtn.onClick.RemoveAllListeners();
        cardBtn.onClick.AddListener(() => { myClick(cardBtn.gameObject); });
    }
    /// <summary>
    /// Central click handler; isSure picks the sound variant. A name such as "Normal_2" splits into
    /// go "Normal" and par "2", and "Head_123" into "Head" and "123"; only the first two parts are
    /// used.
    /// </summary>
    private void myClick(GameObject click, bool isSure = true)
    {
        SoundDefine.PlayEffectOfButton(isSure);
        string go = click.name;
        string par = string.Empty;
        if (go.Contains("_"))
        {
            string[] sArray = click.name.Split(new char[] { '_' });
            go = sArray[0];
            par = sArray[1];
        }
        switch (go)
        {
            // Needs m_cards from the flag data reply; builds one flippable card per id, hides the
            // deal button and spreads the cards.
            case "CardBtn": 
                for (int i = 0; i < m_cards.Length; i++)
                {
                    Transform temp = SetCard(i, true,m_cards[i]);
                    m_cardGroups.Add(temp);
                }
                click.SetActive(false);
                Diffuse();
                break;
            // Does one of three things depending on m_curStatus; in any other state a click does
            // nothing.
            case "FlagBtn":
                if (m_curStatus == (int)Flag_Status.Success)
                {
                    if (m_selectCard != -1)
                    {
                        LOGIC_CS_CHOOSE_FLAG_PROTO msg = new LOGIC_CS_CHOOSE_FLAG_PROTO();
                        // The server index is 1-based, so the card stored at 0-based index 2 is
                        // sent as 3.
                        msg.index = m_selectCard + 1;
                        NetworkManager.instance.SendMsg((int)Net_Event.LOGIC_CS_CHOOSE_FLAG, msg);
                    }
                    else
                    {
                        Tips.instance.Show(new TipsInfo(TipsType.normal,StringDefine.DoFlag));
                    }
                }
                else if (m_curStatus == (int)Flag_Status.Task)
                {
                    // While a task is running, the button opens the team panel.
                    WindowManager.instance.SwitchUI(WindowType.TeamPanel,TeamPanel.TeamType.ReadyAlone);
                }
                else if(m_curStatus == (int)Flag_Status.Finish_Fail)
                {
                    LOGIC_CS_PICK_BOX_PROTO msg = new LOGIC_CS_PICK_BOX_PROTO();
                    NetworkManager.instance.SendMsg((int)Net_Event.LOGIC_CS_PICK_BOX, msg);
                }
                    
                break;
            // Clears the Selected marker on the previously chosen card, found by its
            // "Normal_<index>" child, and then marks the clicked one, so only one card is marked
            // at a time.
            case "Normal":
                int index = int.Parse(par);
                if (m_selectCard != -1)
                {
                    m_cardGroups[m_selectCard].Find("Normal_"+m_selectCard+"/Selected").gameObject.SetActive(false);
                }
                click.transform.Find("Selected").gameObject.SetActive(true);
                m_selectCard = index;
                break;
            // Closes the reward panel. On page one, if the finished card Card_0 is still there, it
            // is destroyed, the title and action button are reset and the deal button is shown
            // again; the box always returns to Idle.
            case "GetReward":
                m_reward.gameObject.SetActive(false);
                if (m_curPage == (int)Flag_Page.Page1)
                {
                   
                    Transform finshCard = m_midBg1.Find("Card_0");
                    if (finshCard)
                    {
                        Destroy(finshCard.gameObject);
                        SetCurFlagTitle(2);
                        SetFlagBtn(false);
                        ((Transform)m_flagBtn.transform.Find("Image")).GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Flag, "lixiaFlag");
                        ShowFlag();
                    }
                }
                m_BoxObj.GetComponent<Animator>().Play("Idle");
                break;
            // Toggles a friend's Select marker; a selected id is added once and dimmed to 30%
            // alpha, and deselecting removes it and restores full alpha.
            case "Head":
                Debug.Log(par + "     888888888888888888888");
                long id = long.Parse(par);
                GameObject flag = click.transform.Find("Select").gameObject;
                Image bg = click.transform.GetComponent<Image>();
                Image head = click.transform.Find("Head").GetComponent<Image>();
                flag.SetActive(!flag.activeSelf); 
                if (flag.activeSelf && !m_InviteList.Contains(id))
                {
                    bg.color = new Color(1f, 1f, 1f, 0.3f);
                    head.color = new Color(1f, 1f, 1f, 0.3f);
                    m_InviteList.Add(id);
                }
                else if (m_InviteList.Contains(id))
                {
                    bg.color = new Color(1f, 1f, 1f, 1f);
                    head.color = new Color(1f, 1f, 1f, 1f);
                    m_InviteList.Remove(id);
                }
                break;
            // Asks for the viewed player's injection record; the reply fills the list and opens
            // the record frame.
            case "Record":
                LOGIC_CS_GET_INJECT_RECORD_PROTO msg2 = new LOGIC_CS_GET_INJECT_RECORD_PROTO();
                msg2.tar_player_id = long.Parse(m_playerId);
                NetworkManager.instance.SendMsg((int)Net_Event.LOGIC_CS_GET_INJECT_RECORD, msg2);
                break;
            case "PanelFloor":
                IsShowRecord(false);
                IsShowInvite(false);
                break;
            // Rebuilds the friend list from the HeadFloor template, one "Head_<player_id>" entry
            // per friend from GetLineFriend, after destroying the entries from the last time the
            // panel was opened.
            case "Invite":
                List<StructFriendItemData> data = FriendData.instance.GetLineFriend();
                Transform headFloor = m_inviteTran.Find("HeadFloor");
                Transform headFloorPanel = m_inviteTran.Find("ScrollView/Viewport/Content");
                for (int i = 0; i < headFloorPanel.childCount; i++)
                {
                    Destroy(headFloorPanel.GetChild(i).gameObject);
                }
                for (int a = 0; a < data.Count; a++)
                {
                    Transform temp = Instantiate(headFloor) as Transform;
                    temp.gameObject.SetActive(true);
                    temp.SetParent(headFloorPanel);
                    temp.localPosition = Vector3.zero;
                    temp.localScale = Vector3.one;
                    temp.name = "Head_"+ data[a].player_id;
                    temp.Find("Name").GetComponent<Text>().text = data[a].name;
                    temp.GetComponent<Button>().onClick.AddListener(() => { myClick(temp.gameObject); });
                }
                IsShowInvite(true);
                break;
            // Joins the picked ids with a trailing ";", so 11 and 22 give "11;22;"; nothing is
            // sent when none are picked, and closing the panel clears the picks.
            case "Sure":
                string friendList = string.Empty;
                for (int i = 0; i < m_InviteList.Count; i++)
                {
                    friendList += m_InviteList[i] + ";";
                }
                if (!friendList.Equals(string.Empty))
                {
                    LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO msg1 = new LOGIC_CS_INVITE_OPEN_FLAG_BOX_PROTO();
                    msg1.friend_list = friendList;
                    NetworkManager.instance.SendMsg((int)Net_Event.LOGIC_CS_INVITE_OPEN_FLAG_BOX, msg1);
                }
                IsShowInvite(false);
                break;
            case "Cancel":
                IsShowInvite(false);
                break;
            // Sends an injection only when the cooldown is 0, otherwise shows the cooling tip.
            // Separately, it reads the box count text and shows a no-box tip at 0 or less, or
            // otherwise a no-injection tip when no injections remain. These tips can appear even
            // after the request is sent.
            case "Gift":
                if (m_TimeLeftNum1 <= 0)
                {
                    LOGIC_CS_INJECT_POWER_PROTO msg1 = new LOGIC_CS_INJECT_POWER_PROTO();
                    msg1.player_id = long.Parse(m_playerId);
                    NetworkManager.instance.SendMsg((int)Net_Event.LOGIC_CS_INJECT_POWER, msg1);
                }
                else
                {
                    Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.Cooling));
                }
                string s = m_midBg2.Find("Chassis/Count/Text").GetComponent<Text>().text;
                if (int.Parse(s) <= 0)
                {
                    Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.NoBox));
                }
                else if (m_TimeLeftNum <= 0)
                {
                    Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.NoFlagInjex));
                }
                break;
        }
    }
 
    private void IsShowRecord(bool isShow)
    {
        m_midBg2.Find("PanelFloor").gameObject.SetActive(isShow);
        m_midBg2.Find("RecordFrame").gameObject.SetActive(isShow);
    }
    /// <summary>
    /// Clears the invite picks both when the panel opens and when it closes.
    /// </summary>
    private void IsShowInvite(bool isShow)
    {
        m_midBg2.Find("PanelFloor").gameObject.SetActive(isShow);
        m_midBg2.Find("InviteFrame").gameObject.SetActive(isShow);
        m_InviteList.Clear();
    }
    /// <summary>
    /// Empties the reward panel first. With isChest false and a message, it plays the box Open
    /// animation and fills the reward cells after a delay. Otherwise, as in the open-box reply
    /// which passes null, it shows the panel at once with a single chest clone.
    /// </summary>
    public void ShowReward(LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO buff,bool isChest = true)
    {
        Transform rewardGroup = m_reward.Find("RewardGroup/Panel");
        for (int i = 0; i < rewardGroup.childCount; i++)
        {
            Destroy(rewardGroup.GetChild(i).gameObject);
        }
        if (!isChest && buff != null)
        {
            BoxAction1();
            StartCoroutine(ShowReward2(buff, rewardGroup));
        }
        else
        {
            m_reward.gameObject.SetActive(true);
            Transform chest = m_reward.Find("RewardGroup/Chest");
            Transform chest1 = Instantiate(chest) as Transform;
            chest1.SetParent(rewardGroup);
            chest1.localPosition = Vector3.zero;
            chest1.localScale = Vector3.one;
            chest1.gameObject.SetActive(true);
        }

        // Earlier listeners are cleared first, so the GetReward case runs once per click.
        Button getReward = m_reward.Find("RewardGroup/GetReward").GetComponent<Button>();
        getReward.onClick.RemoveAllListeners();
        getReward.onClick.AddListener(() => { myClick(getReward.gameObject); });
    }
    /// <summary>
    /// Shows the unclaimed rewards held in FlagData.m_rewardProp, each key a reward item id and
    /// each value its count. It then clears the dictionary, updates the red count and hides the red
    /// dot, so the same rewards pop up only once. It relies on m_red having been set by InitPage.
    /// </summary>
    private void ShowReward1()
    {
        m_reward.gameObject.SetActive(true);
        Transform rewardGroup = m_reward.Find("RewardGroup/Panel");
        for (int i = 0; i < rewardGroup.childCount; i++)
        {
            Destroy(rewardGroup.GetChild(i).gameObject);
        }
        Transform award = m_reward.Find("RewardGroup/AwardCell");
        int i1 = 0;
        foreach (KeyValuePair<int, int> buff in FlagData.instance.m_rewardProp)
        {
            Transform award1 = Instantiate(award) as Transform;
            award1.SetParent(rewardGroup);
            award1.localPosition = Vector3.zero;
            award1.localScale = Vector3.one;
            // Each reward id is looked up in the reward item table for its quality frame, icon and
            // name.
            CSVLine data = CSVHelper.instance.Get_ID_Data(CSVNametype.RewardItem, buff.Key);
            award1.name = "AwardCell" + i1;
            award1.gameObject.SetActive(true);
            award1.GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Frame, "quality_" + data["quality"]);
            award1.Find("Award").GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Icon_Reward, data["iconID"] + "");
            award1.Find("Name").GetComponent<Text>().text = (string)data["name"];
            award1.Find("NumFloor/Num").GetComponent<Text>().text = buff.Value + "";
            i1++;
        }
        FlagData.instance.m_rewardProp.Clear();
        RedManager.instance.SetRedNum(RedManager.RedType.Flag);
        m_red.gameObject.SetActive(false);

        Button getReward = m_reward.Find("RewardGroup/GetReward").GetComponent<Button>();
        getReward.onClick.RemoveAllListeners();
        getReward.onClick.AddListener(() => { myClick(getReward.gameObject); });
    }
    /// <summary>
    /// Waits 2 seconds, so the panel appears after the box's Open animation has begun, then adds
    /// one cell per reward entry.
    /// </summary>
    private IEnumerator ShowReward2(LOGIC_SC_OPEN_FLAG_BOX_RET_PROTO buff,Transform rewardGroup)
    {
        yield return new WaitForSeconds(2);
        m_reward.gameObject.SetActive(true);
        Transform award = m_reward.Find("RewardGroup/AwardCell");
        for (int i = 0; i < buff.reward.Count; i++)
        {
            Transform award1 = Instantiate(award) as Transform;
            award1.SetParent(rewardGroup);
            award1.localPosition = Vector3.zero;
            award1.localScale = Vector3.one;
            CSVLine data = CSVHelper.instance.Get_ID_Data(CSVNametype.RewardItem, buff.reward[i].id);
            award1.name = "AwardCell" + i;
            award1.gameObject.SetActive(true);
            award1.GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Frame, "quality_" + data["quality"]);
            award1.Find("Award").GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Icon_Reward, data["iconID"] + "");
            award1.Find("Name").GetComponent<Text>().text = (string)data["name"];
            award1.Find("NumFloor/Num").GetComponent<Text>().text = buff.reward[i].num + "";
        }
    }
    /// <summary>
    /// Builds one card under page one at (0, 30) from the card prefab and the flag CSV row for id.
    /// The frame sprite is chosen by position i+1, and the rate text is "0/targetNum" unless s is
    /// given, so a target of 5 reads "0/5". One star is cloned per the row's star count, and isFlip
    /// adds the FlipCard component that Flip later uses.
    /// </summary>
    private Transform SetCard(int i,bool isFlip,int id,string s = "")
    {  
         CSVLine data = m_csvTable.WhereIDEquals(id);
        Transform model = Instantiate((ResourceManager.instance.Load<GameObject>("Prefabs/UI/Flag/Card"))).transform;
        if (isFlip)
        {
            model.gameObject.AddComponent<FlipCard>();
        }
        model.SetParent(m_midBg1);
        model.name = "Card_" + i;
        model.localPosition = new Vector3(0, 30, 0);
        model.localScale = Vector3.one;
        model.Find("Normal").GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Flag, "renwukuang_0" + (i+1));
        model.Find("Normal/Icon").GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.FlagIcon, (((int)data["type"])) + "");
        model.Find("Normal/Name").GetComponent<Text>().text = (string)data["name"];
        model.Find("Normal/Text").GetComponent<Text>().text = (string)data["text"];
        // Restored cards pass the server result text in s; freshly dealt cards pass nothing and
        // start at zero.
        model.Find("Normal/Rate").GetComponent<Text>().text = s.Equals(string.Empty) ? "0/"+ (int)data["targetNum"] : s;
        Transform starPanel = model.Find("Normal/StarPanel");
        Transform star = starPanel.Find("Star");
        for (int j = 0; j < ((int)data["star"]); j++)
        {
            Transform star1 = Instantiate(star).transform;
            star1.gameObject.SetActive(true);
            star1.SetParent(starPanel);
            star1.localPosition = Vector3.zero;
            star1.localScale = Vector3.one;
        }
        return model;
    }
    /// <summary>
    /// Sets the button's active state and pops it in from scale 0 to 1 over 0.2 seconds.
    /// </summary>
    private void SetFlagBtn(bool btnStatus)
    {
        m_flagBtn.gameObject.SetActive(btnStatus);
        m_flagBtn.localScale = Vector3.zero;
        m_flagBtn.DOScale(1, 0.2f).SetEase(Ease.OutBack);
    }
    /// <summary>
    /// Hides the title light for Other. FinishTrue and Doing each load their own set of sprites,
    /// and any other value leaves the current sprites as they are.
    /// </summary>
    private void SetCurFlagTitle(int finishStatus)
    {
        Transform light = m_midBg1.Find("Light");
        light.gameObject.SetActive(finishStatus != (int)Flag_status.Other);
        if(finishStatus == (int)Flag_status.FinishTrue)
        {
            light.GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Flag, "renwuwancheng_di");
            light.Find("CurFlag").GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Flag, "renwuwancheng_biaoti");
            light.Find("CurFlag/Image").GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Flag, "zhuangshi_02");
            light.Find("CurFlag/Image1").GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Flag, "zhuangshi_02");
        }
        else if (finishStatus == (int)Flag_status.Doing)
        {
            light.GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Flag, "dangqian_flag_di");
            light.Find("CurFlag").GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Flag, "biaoti_dangqianFlag");
            light.Find("CurFlag/Image").GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Flag, "zhuangshi_01");
            light.Find("CurFlag/Image1").GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Flag, "zhuangshi_01");
        }
    }
    /// <summary>
    /// Slides card 0 to x = -300 and card 2 to x = 300 while the middle card stays put, so at least
    /// three cards must exist; the flip follows after 2 * m_delay.
    /// </summary>
    private void Diffuse()
    {
        m_cardGroups[0].DOLocalMoveX(-300, m_delay).SetEase(Ease.OutQuint);
        m_cardGroups[2].DOLocalMoveX(300, m_delay).SetEase(Ease.OutQuint);
        Invoke("Flip", (m_delay * 2));
    }
    /// <summary>
    /// Flips each card and renames its Normal child to "Normal_i" before wiring its click; myClick
    /// parses that index, and the selection lookup searches for that name. The action button
    /// appears once all cards are flipped.
    /// </summary>
    private void Flip()
    {
        for (int i = 0; i < (int)Flag_CardIndex.Denominator; i++)
        {
            m_cardGroups[i].GetComponent<FlipCard>().Flip();
            Transform normal = m_cardGroups[i].Find("Normal");
            normal.name = "Normal_" + i;
            normal.GetComponent<Button>().onClick.AddListener(() => { myClick(normal.gameObject); });
        }
       
        SetFlagBtn(true);
    }
    /// <summary>
    /// Ticks once a second. After an injection sets 5, the text shows 4, 3, 2 and 1 and is hidden
    /// when the count reaches 0, which also clamps it so it cannot stay below 0.
    /// </summary>
    private IEnumerator Timer()
    {
        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            if (m_TimeLeftNum1 >= 0)
            {
                m_TimeLeftNum1--;
                if (m_TimeLeftNum1 <= 0)
                {
                    m_TimeLeftNum1 = 0;
                    m_TimeLeft.gameObject.SetActive(false);
                }
                else
                {
                    m_TimeLeft.gameObject.SetActive(true);
                }
                m_TimeLeft.text = string.Format(StringDefine.TimeLeft, m_TimeLeftNum1);
            }
        }
    }
    /// <summary>
    /// For the owner with no flag in progress and no attempts left, hides page one and shows the
    /// no-time text only while page one is the current page.
    /// </summary>
    private void CheckFlagLeftTime()
    {
        if (m_IsMe && m_FlagStatus == (int)Flag_Finish_Status.No_Doing)
        {
            if (m_todayLeftNum <= 0)
            {
                m_NoTime.gameObject.SetActive(m_curPage == (int)Flag_Page.Page1);
                m_midBg1.gameObject.SetActive(false);
            }
        }
    }
    private void BoxAction()
    {
    }
    /// <summary>
    /// Plays the box's Open animation; needs the model loaded in OnInitSkinDown.
    /// </summary>
    private void BoxAction1()
    {
        m_BoxObj.GetComponent<Animator>().Play("Open");
    }
    #endregion
    #region 网络回调
    /// <summary>
    /// Routes each registered reply by id and parses its payload with ProtobufHelper.
    /// </summary>
    private void NetCallBack(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch (nMessageID)
        {
            // Attempts, cards and flag state are read only for the owner; power_times is stored
            // for everyone. The first reply also chooses the start page and builds the toggles.
            case (int)Net_Event.LOGIC_SC_GET_FLAG_DATA_RET:
                LOGIC_SC_GET_FLAG_DATA_RET_PROTO msg = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_FLAG_DATA_RET_PROTO>(pBuffer, nSize);
                if (m_IsMe)
                {
                    Transform textNum = m_midBg1.Find("Text");
                    textNum.gameObject.SetActive(true);
                    textNum.GetComponent<Text>().text = string.Format(StringDefine.TodayTimeLeft, msg.flag_times, 3);
                    m_todayLeftNum = msg.flag_times;
                    m_cards = msg.choose_list.ToArray();
                    m_FlagStatus = msg.is_in_flag;
                    // With no flag in progress the deal button appears. Otherwise the single
                    // running or finished card is rebuilt as Card_0, which GetReward later looks
                    // for, with the result text when the task has finished.
                    if (msg.is_in_flag == (int)Flag_Finish_Status.No_Doing)
                    {
                        ShowFlag();
                    }
                    else
                    {
                        bool isTodayTask = msg.is_in_flag == (int)Flag_Finish_Status.Is_Doing ? true : false;
                        // m_curStatus takes the server's is_in_flag value directly, and the
                        // FlagBtn branches compare against it.
                        m_curStatus = msg.is_in_flag;
                        string str = string.Empty;
                        if (msg.is_in_flag == (int)Flag_Finish_Status.Task_Finish)
                        {
                            str = msg.flag_result == (int)Flag_CardString.NoSuccess ? StringDefine.NoSuccess : StringDefine.Success;
                        }
                        SetCard(0, false, msg.task.task_id, str);
                        SetCurFlagTitle(isTodayTask ? (int)Flag_status.Doing : (int)Flag_status.FinishTrue);
                        SetFlagBtn(true);
                        ((Transform)m_flagBtn.transform.Find("Image")).GetComponent<Image>().overrideSprite = isTodayTask ? ResourceManager.instance.m_atlasToos.Load(AtlasType.Flag, "pipeiyouxi") : ResourceManager.instance.m_atlasToos.Load(AtlasType.Flag, "lingqujiangli");
                    }
                }
                m_TimeLeftNum = msg.power_times;
                if (m_isFirstIn)
                {
                    m_curPage = m_IsMe ? (int)Flag_Page.Page1 : (int)Flag_Page.Page2;
                    InitPage();
                    m_isFirstIn = false;
                }
                    break;
            // Moves the chosen card (1-based index) to the centre and hides the rest. The count
            // text is lowered by one for display, while m_todayLeftNum itself stays unchanged.
            // Status becomes Task, so the next FlagBtn click opens the team panel.
            case (int)Net_Event.LOGIC_SC_CHOOSE_FLAG_RET:
                LOGIC_SC_CHOOSE_FLAG_RET_PROTO msg1 = ProtobufHelper.ToProtoBuf<LOGIC_SC_CHOOSE_FLAG_RET_PROTO>(pBuffer, nSize);
                SetCurFlagTitle((int)Flag_status.Doing);
                for (int i = 0; i < (int)Flag_CardIndex.Denominator; i++)
                {
                    if (i + 1 == msg1.index)
                    {
                        m_cardGroups[i].DOLocalMoveX(0, 0.2f);
                    }
                    else
                    {
                        m_cardGroups[i].gameObject.SetActive(false);
                    }
                }
                Transform textNum1 = m_midBg1.Find("Text");
                if (m_todayLeftNum > 0)
                {
                    textNum1.GetComponent<Text>().text = string.Format(StringDefine.TodayTimeLeft, m_todayLeftNum - 1,3);
                }

                m_curStatus = (int)Flag_Status.Task;

                ((Transform)m_flagBtn.transform.Find("Image")).GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Flag, "pipeiyouxi");
                
                break;
            // Plays the effect on the box, starts the 5 second cooldown and shows the tip with 40
            // for a critical hit or 20 otherwise. For the player's own box, it also lowers the
            // remaining injections and redraws the count while the value is not negative.
            case (int)Net_Event.LOGIC_SC_INJECT_POWER_RET:
                ///注入地图动画
                LOGIC_SC_INJECT_POWER_RET_PROTO msg2 = ProtobufHelper.ToProtoBuf<LOGIC_SC_INJECT_POWER_RET_PROTO>(pBuffer, nSize);
                Transform effect = EffectManager.instance.PlayEffect("Prefabs/Effect/2D/FlagBoxThunder", Vector3.zero).transform;
                effect.SetParent(m_midBg2.Find("Chassis"));
                effect.localPosition = new Vector3(-5,65,-200);
                m_TimeLeftNum1 = 5;
                string str1 = msg2.is_crit == 1 ? StringDefine.Strike : string.Empty;
                int per = msg2.is_crit == 1 ? 40 : 20;
                string str2 = string.Format(StringDefine.AddFlagTip, per);
                Tips.instance.Show(new TipsInfo(TipsType.normal, str1 + str2));
                if(msg2.is_my_box == 1)
                {
                    m_TimeLeftNum--;
                    if (m_TimeLeftNum >= 0)
                    {
                        m_midBg2.Find("Count/Text").GetComponent<Text>().text = m_TimeLeftNum.ToString();
                    }
                }
                break;
            // The box reply is shown only when it belongs to the viewed player (checked in
            // ShowChest).
            case (int)Net_Event.LOGIC_SC_GET_FLAG_BOX_RET:
                LOGIC_SC_GET_FLAG_BOX_RET_PROTO msg3 = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_FLAG_BOX_RET_PROTO>(pBuffer, nSize);
                ShowChest(msg3);
                break;
            // The payload is not parsed here; a chest placeholder is shown, the flag is marked as
            // not in progress and the attempts check runs again.
            case (int)Net_Event.LOGIC_SC_OPEN_FLAG_BOX_RET:
                ShowReward(null);
                m_FlagStatus = (int)Flag_Finish_Status.No_Doing;
                CheckFlagLeftTime();
                break;
            // Each row's age in seconds is server time minus inject_time; for example, 1000 and
            // 940 give 60.
            case (int)Net_Event.LOGIC_SC_GET_INJECT_RECORD_RET:
                LOGIC_SC_GET_INJECT_RECORD_RET_PROTO msg4 = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_INJECT_RECORD_RET_PROTO>(pBuffer, nSize);
                List<RecordInfo> buff = new List<RecordInfo>();
                for(int i = 0;i < msg4.record_list.Count;i++)
                {
                    int second = (int)(TimeManager.instance.GetServerTime - msg4.record_list[i].inject_time);
                    RecordInfo r = new RecordInfo(second, msg4.record_list[i].inject_num, msg4.record_list[i].name);
                    buff.Add(r);
                }
                Refresh(buff);
                IsShowRecord(true);
                break;
        }
    }
    #endregion
}
