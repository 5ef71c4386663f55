/*
 * Builds the main hall screen: it instantiates the hall prefab, wires its named buttons to open
 * windows through WindowManager or PanelManager, attaches player-info, money and tip-button
 * components, and registers red-dot conditions on several buttons. It then loads the chat widgets,
 * registers a chat handler and requests server chat, routing each reply entry by chat type into
 * CoseMessageData or FriendData; OnDestroy unregisters that handler. The nested HallPlayerInfo
 * shows name, level and XP, refreshes on Player_Update broadcasts, and adds a SelectLine that
 * lists server lines and, on a pick, sends a change request and reloads the Hall scene with a
 * fresh HallUI. TipBtns pulses its node and keeps at most one flag-invite button.
 */
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using WelvoVo;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HallUI : MonoBehaviour
{
    /// <summary>
    /// Chat widget created in ReadChatLayer; HallNetCallBack reads it to disable its Button when a
    /// message with chat type 2 or more arrives.
    /// </summary>
    private GameObject m_CoseShow;
    /// <summary>
    /// Hall buttons keyed by GameObject name, filled in Start only for names listed in allNames;
    /// the red-dot registrations look buttons up here by name.
    /// </summary>
    Dictionary<string, Button> btns;
    public TipBtns m_tipBtn;
    GameObject uiNode;


    /// <summary>
    /// Plays the button sound first, then opens the window matching btnKind; a kind with no case
    /// (such as "Chat", which is in allNames) only plays the sound.
    /// </summary>
    private void Onclick(string btnKind, bool isSure)
    {
        //点击的音效播放
        SoundDefine.PlayEffectOfButton(isSure);

        switch (btnKind)
        {
            case "Bag":
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.BagPanel);
                break;
            case "Head":
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.PlayerInfo, UserData.instance.dbid);
                break;
            case "Matching":
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.TeamPanel);
                break;
            case "Rune":
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.RunePanel, "1");
                break;
            case "Talent":
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.TalentPanel, "1");
                break;
            case "Sign":
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.SignPanel);
                break;
            case "Every":
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.EveryPanel);
                break;
            case "Friend":
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.FriendPanel, FriendType.Friend);
                break;
            case "Setting":
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.SettingLayer);
                break;
            case "Achievement":
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.AchievementPanel);
                break;
            case "Weapon":
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.WeaponMainUI);
                break;
            case "Skin":
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.UIRole);
                break;
            case "BGM":
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.BgmMain);
                break;
            case "Expression":
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.Expression);
                break;
            case "Flag":
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.Flag,UserData.instance.dbid);
                break;
            case "Lottery":
                // Lottery is the only kind shown through PanelManager rather than WindowManager.
                MonoSingleton<PanelManager>.Instance.ShowPanel(PanelType.LotteryPanel);
                break;


        }
    }

    /// <summary>
    /// Runs as a coroutine so everything after the yield happens one frame after the hall prefab is
    /// created and placed on the scene layer.
    /// </summary>
    IEnumerator Start()
    {
        uiNode = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Hall/HallUI");
        MonoSingleton<LayerManager>.Instance.SetLayer(uiNode, LayerType.SceneLayer);

        yield return null;

        // Only buttons whose names appear here are registered and given click handlers; the rest
        // of the prefab's buttons are left alone.
        string[] allNames = new string[]
        {
            "Head",
            "Achievement",
            "Sign",
            "Talent",
            "Rune",
            "Bag",
            "Friend",
            "Skin",
            "Weapon",
            "Expression",
            "Matching",
            "Chat",
            "Setting",
            "BGM",
            "Flag",
            "Lottery",
            "Every",
        };

        // Hidden unless MainManager.isAll is true; every name here must also be in allNames,
        // because hiding looks the button up in btns.
        string[] hideNames = new string[] {
            "Sign","Weapon"
        };

        btns = new Dictionary<string, Button>();
        // Button names must be unique among these children, since Dictionary.Add throws on a
        // duplicate key.
        Button[] allBtns = uiNode.GetComponentsInChildren<Button>();
        for (int i = 0; i < allBtns.Length; i++)
        {
            // Declared inside the loop so each listener lambda captures its own name rather than
            // the last one seen.
            string btnName = allBtns[i].name;
            if (Array.IndexOf(allNames, btnName) >= 0)
            {
                btns.Add(allBtns[i].name, allBtns[i]);
                allBtns[i].onClick.AddListener(() => { this.Onclick(btnName, true); });
            }

            if (!MainManager.isAll && Array.IndexOf(hideNames, btnName) >= 0)
            {
                btns[allBtns[i].name].gameObject.SetActive(false);
            }
        }
        uiNode.transform.Find("MoneyInfo/MoneyPos")
            .gameObject.AddComponent<MoneyNode>();
        uiNode.transform.Find("PlayerInfo")
            .gameObject.AddComponent<HallPlayerInfo>();
        // The TipBtns component is kept in m_tipBtn so other code can call CreateBtn on it.
        m_tipBtn = uiNode.transform.Find("TipBtns")
            .gameObject.AddComponent<TipBtns>();



        //红点
        MonoSingleton<RedManager>.Instance.RegNode(RedManager.RedType.FriendBtn + string.Empty, btns["Friend"].transform,
          () => MonoSingleton<RedManager>.Instance.GetRedNum(RedManager.RedType.FriendApply) + (FriendData.instance.friendPanel != null ?
          0 : MonoSingleton<RedManager>.Instance.GetRedNum(RedManager.RedType.FriendChat)) > 0);
        // Like the friend registration above, each node is keyed by the red type's name and shows
        // a dot while its condition is true; the friend dot counts apply requests plus, only while
        // the friend panel is closed, unread chats, so 0 applies and 2 chats with the panel open
        // gives 0 and no dot.
        MonoSingleton<RedManager>.Instance.RegNode(RedManager.RedType.Expression + string.Empty, btns["Expression"].transform,
          () => MonoSingleton<RedManager>.Instance.GetRedNum(RedManager.RedType.Expression) > 0);
        MonoSingleton<RedManager>.Instance.RegNode(RedManager.RedType.Flag + string.Empty, btns["Flag"].transform,
          () => MonoSingleton<RedManager>.Instance.GetRedNum(RedManager.RedType.Flag) > 0);
        MonoSingleton<RedManager>.Instance.RegNode(RedManager.RedType.Achievement + string.Empty, btns["Achievement"].transform,
          () => MonoSingleton<RedManager>.Instance.GetRedNum(RedManager.RedType.Achievement) > 0);
        MonoSingleton<RedManager>.Instance.RegNode(RedManager.RedType.Event_Task + string.Empty, btns["Every"].transform,
          () => MonoSingleton<RedManager>.Instance.GetRedNum(RedManager.RedType.Event_Task) > 0);


        // Must run after uiNode exists, because the chat display is parented under
        // uiNode.transform.
        ReadChatLayer();
        //技能释放清零



        for (int i = 0; i < MonoSingleton<DataManager>.Instance.m_skillIconLevel.Length; i++)
        {
            // Every entry of the shared skill icon level array is reset to 0 each time the hall is
            // built.
            MonoSingleton<DataManager>.Instance.m_skillIconLevel[i] = 0;
        }
        // Called last, after buttons, components, red dots and chat are all set up.
        GameManager.instance.HallFinish();
    }

    void OnDestroy()
    {
        int[] protocals = new int[]
        {
            (int)Net_Event.LOGIC_SC_GET_CHAT_MSG
        };
        // Removes the chat handler registered in ReadChatLayer so replies stop reaching a
        // destroyed hall.
        MonoSingleton<NetworkManager>.Instance.UnRegisterMessageHandler(protocals);

    }


    /// <summary>
    /// 动态加载聊天框
    /// </summary>
    void ReadChatLayer()
    {
        //背景挡板

        GameObject m_BackLayer = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/UI/Cose/CoseLayer");
        // The back layer is optional; if the prefab fails to load, this step is skipped and the
        // chat display is still created.
        if (m_BackLayer)
        {
            Transform coseLayer = MonoSingleton<LayerManager>.Instance.GetLayer(LayerType.BackgroudLayer).transform;
            // SetParent keeps the world position by default, which is why local scale and position
            // are reset just after.
            m_BackLayer.transform.SetParent(coseLayer);
            // As first sibling it is drawn behind the other children of the background layer.
            m_BackLayer.transform.SetAsFirstSibling();
            m_BackLayer.SetActive(true);
            m_BackLayer.name = "CoseLayer";
            m_BackLayer.transform.localScale = Vector3.one;
            m_BackLayer.transform.localPosition = Vector3.zero;
            if (!m_BackLayer.GetComponent<CoseLayer>())
            {
                m_BackLayer.AddComponent<CoseLayer>();
            }
            // The layer is created and closed at once, so it starts hidden until something opens
            // it.
            m_BackLayer.GetComponent<CoseLayer>().Close();
        }

        //主界面聊天框
        m_CoseShow = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/UI/Cose/CoseShow", false, uiNode.transform);
        if (m_CoseShow)
        {
            // Shown only when MainManager.isAll or MainManager.isCoseShow is set.
            m_CoseShow.gameObject.SetActive(MainManager.isAll || MainManager.isCoseShow);
            m_CoseShow.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-100f, 0f);
            if (!m_CoseShow.GetComponent<CoseShow>())
            {
                m_CoseShow.AddComponent<CoseShow>();
            }
        }

        int[] protocals = new int[]
        {
            (int)Net_Event.LOGIC_SC_GET_CHAT_MSG
        };
        // The handler is registered before the request goes out so the reply to the send below is
        // not missed.
        MonoSingleton<NetworkManager>.Instance.RegisterMsgHandler(protocals, HallNetCallBack);

        //发送
        LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO csMsg = new LOGIC_CS_GET_SERVER_CHAT_MSG_PROTO();
        MonoSingleton<NetworkManager>.Instance.SendMsg((int)Net_Event.LOGIC_CS_GET_SERVER_CHAT_MSG, csMsg);
    }


    /// <summary>
    /// Reuses the hall's own Matching click path, including its sound, so callers open the team
    /// panel the same way a click does.
    /// </summary>
    public void Rematch()
    {
        Onclick("Matching", true);
    }






    /// <summary>
    /// 聊天
    /// </summary>
    /// <param name="nMessageID"></param>
    /// <param name="pBuffer"></param>
    /// <param name="nSize"></param>
    void HallNetCallBack(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch (nMessageID)
        {
            //聊天
            case (int)Net_Event.LOGIC_SC_GET_CHAT_MSG:
                LOGIC_SC_GET_CHAT_MSG_PROTO scMsg = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_CHAT_MSG_PROTO>(pBuffer, nSize);

                // Each entry with chat type 2 or more goes to CoseMessageData and disables the
                // chat display's Button; lower types go to FriendData as friend chat.
                for (int i = 0; i < scMsg.chat_info.Count; i++)
                {
                    //消息
                    if (scMsg.chat_info[i].chat_type >= 2)
                    {
                        //添加消息，和人消息比较近，这里将消息数据与人分开
                        CoseMessageData.instance.AddData(scMsg.chat_info[i]);
                        if (m_CoseShow)
                        {
                            Button m_CoseShowCompent = m_CoseShow.GetComponent<Button>();
                            if (m_CoseShowCompent)
                            {
                                m_CoseShowCompent.enabled = false;
                            }
                        }
                    }
                    else
                    {
                        FriendData.instance.AddData(FriendType.Chat, scMsg.chat_info[i]);
                    }

                }
                break;
        }
    }



    /// <summary>
    /// Attached to the prefab's PlayerInfo node; it finds its Text and Slider children by path in
    /// Awake, so those paths must exist in the prefab.
    /// </summary>
    private class HallPlayerInfo : MonoBehaviour
    {
        Text nameText;
        Text lvText;
        Slider xpSlider;
        Text xpText;

        private void Awake()
        {
            nameText = transform.Find("Name/Text").GetComponent<Text>();
            lvText = transform.Find("Head/Lv/Text").GetComponent<Text>();
            nameText.text = UserData.instance.name;
            lvText.text = UserData.instance.level + string.Empty;

            xpSlider = transform.Find("XpSlider").GetComponent<Slider>();
            xpText = xpSlider.transform.Find("Text").GetComponent<Text>();
            SetXp();
            // Keeps the name, level and XP text current whenever a Player_Update broadcast fires.
            MonoSingleton<BrodcastManager>.Instance.RegedistEventCallBack(BroadCastIDEnum.Player_Update, EventHandleCallBack);

            AddSelectLine();
        }

        /// <summary>
        /// Divides the current XP by the up_xp of the player's current level row from the
        /// player_level table; for example 50 XP with up_xp 200 gives a slider value of 0.25 and
        /// the text "50/200".
        /// </summary>
        void SetXp()
        {
            int nowlevelXp = UserData.instance.xp;
            CSVLine currLevel = MonoSingleton<CSVHelper>.Instance.Get_ID_Data("player_level", UserData.instance.level);
            int nextlevelXp = (int)currLevel["up_xp"];
            // The float cast avoids integer division, which would round every partial value down
            // to 0.
            xpSlider.value = (float)(nowlevelXp) / nextlevelXp;
            xpText.text = nowlevelXp + "/" + nextlevelXp;
        }

        void EventHandleCallBack(BroadCastIDEnum eventID, params object[] args)
        {
            if (eventID == BroadCastIDEnum.Player_Update)
            {
                nameText.text = UserData.instance.name;
                lvText.text = UserData.instance.level + string.Empty;
                SetXp();
            }
        }

        void AddSelectLine()
        {
            GameObject selectLine = MonoSingleton<ResourceManager>.Instance.CreateGameObject("Prefabs/UI/Network/SelectLine", false, transform);
            selectLine.AddComponent<SelectLine>();
            selectLine.transform.SetAsLastSibling();
            // Placed 340 units to the right of its anchor and set as the last sibling so it draws
            // over the other player-info children.
            selectLine.transform.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(340, 0, 0);
        }

    }

    /// <summary>
    /// Line picker. Its first line-list reply only fills the current-line label; every later reply,
    /// triggered by clicking the current line, opens the list and fills it with the returned lines.
    /// </summary>
    public class SelectLine : MonoBehaviour
    {
        Button currentLine;
        Text currentText;
        Button[] lineBtns;
        DynamicInfinityListRenderer DI;
        GameObject scrollNode;
        /// <summary>
        /// Last line-list reply; LineItem reads my_line_id from it to mark the player's current
        /// line.
        /// </summary>
        public LOGIC_SC_GET_LINE_LIST_RET_PROTO data;
        /// <summary>
        /// True until the first line-list reply arrives; that reply is consumed silently instead of
        /// opening the list.
        /// </summary>
        bool isInit = true;

        void Awake()
        {
            currentLine = transform.Find("CurrentLine/ListBtn").GetComponent<Button>();
            currentText = transform.Find("CurrentLine/Text").GetComponent<Text>();
            scrollNode = transform.Find("ScrollBg").gameObject;
            DI = transform.Find("ScrollBg/Scroll View/List").GetComponent<DynamicInfinityListRenderer>();
            // Passes this SelectLine as the list's extra object, which LineItem.SetData casts back
            // to read data; SetCurrent is given as the item callback.
            DI.InitRendererList<LineItem>(SetCurrent, null, string.Empty, false, this);

            EventListener.Get(currentLine.gameObject).onClick += (a) =>
            {
                MonoSingleton<NetworkManager>.Instance.SendMsg((int)Net_Event.LOGIC_CS_GET_LINE_LIST, new LOGIC_CS_GET_LINE_LIST_PROTO());
            };
            // Any outside-click broadcast hides the dropdown list.
            MonoSingleton<BrodcastManager>.Instance.RegedistEventCallBack(BroadCastIDEnum.OutsideClick, (eventid, args) =>
            {
                scrollNode.SetActive(false);
            });



            // The initial request only sets the current-line label, because isInit is still true
            // when its reply arrives.
            MonoSingleton<NetworkManager>.Instance.SendMsg((int)Net_Event.LOGIC_CS_GET_LINE_LIST, new LOGIC_CS_GET_LINE_LIST_PROTO());
            MonoSingleton<NetworkManager>.Instance.RegisterMsgHandler((int)Net_Event.LOGIC_SC_GET_LINE_LIST_RET, (nMessageID, pBuffer, nSize) =>
            {
                data = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_LINE_LIST_RET_PROTO>(pBuffer, nSize);
                if (isInit)
                {
                    isInit = false;
                    currentText.text = StringDefine.Line_Name + data.my_line_id;
                    return;
                }

                scrollNode.SetActive(true);
                DI.SetData(data.line_list);
                DI.RefreshData();
            });
            // The list starts hidden and is shown only by a later reply.
            scrollNode.SetActive(false);
        }
        /// <summary>
        /// Shows the picked item's line number in the label and closes the list.
        /// </summary>
        public void SetCurrent(DynamicInfinityItem item)
        {
            LINE_LIST_PROTO data = item.GetData<LINE_LIST_PROTO>();
            currentText.text = StringDefine.Line_Name + data.line_num;
            scrollNode.SetActive(false);
        }

        public class LineItem : DynamicInfinityItem
        {
            LINE_LIST_PROTO data;
            Text lineText;
            Button selfBtn;
            protected void Awake()
            {
                selfBtn = gameObject.GetComponent<Button>();
                selfBtn.onClick.AddListener(() =>
                {
                    OnClick(selfBtn.gameObject);
                });
                lineText = transform.Find("Text").GetComponent<Text>();
            }

            /// <summary>
            /// OnSelectHandler runs before the state check, so it still fires for a line in state
            /// 3, which then only shows a tip and sends no change request.
            /// </summary>
            protected void OnClick(GameObject go)
            {
                // id 5308  改线
                OnSelectHandler(this);
                if (data.line_state == 3)
                {
                    Tips.instance.Show(new TipsInfo(TipsType.bloom, StringDefine.Line_Tips));
                    return;
                }
                LOGIC_CS_CHANGE_LIST_PROTO _data = new LOGIC_CS_CHANGE_LIST_PROTO();
                _data.line_num = data.line_num;
                MonoSingleton<NetworkManager>.Instance.SendMsg((int)Net_Event.LOGIC_CS_CHANGE_LIST, _data);


                // After the change request is sent, the scene goes to Loading and then back to
                // Hall, where a new HallUI is added to the object named Canvas to rebuild the
                // hall.
                MonoSingleton<WindowManager>.instance.SwitchScene(SceneType.Loading, () =>
                {
                    MonoSingleton<WindowManager>.Instance.SwitchScene(SceneType.Hall,()=> {
                        GameObject _go = GameObject.Find("Canvas");
                        _go.AddComponent<HallUI>();
                    });
                    
                });
            }

            /// <summary>
            /// Maps line_state 1, 2 and 3 to their state texts; any other value leaves the state
            /// text empty.
            /// </summary>
            public override void SetData(object _data)
            {
                base.SetData(_data);
                data = (LINE_LIST_PROTO)_data;
                string state = string.Empty;
                if (data.line_state == 1)
                {
                    state = StringDefine.Line_State1;
                }
                else if (data.line_state == 2)
                {
                    state = StringDefine.Line_State2;
                }
                else if (data.line_state == 3)
                {
                    state = StringDefine.Line_State3;
                }
                lineText.text = StringDefine.Line_Name + data.line_num + " " + state;
                // The player's current line is drawn in white, is not interactable and is
                // selected, so the player cannot pick the line they are already on.
                bool isSelect = ((SelectLine)external).data.my_line_id == data.line_num;
                lineText.color = isSelect ? new Color(1, 1, 1) : new Color(0.12941176470588237f, 0.19607843137254902f, 0.3411764705882353f);
                selfBtn.interactable = !isSelect;
                if (isSelect)
                {
                    selfBtn.Select();
                }
            }



        }
    }



    /// <summary>
    /// Holds temporary tip buttons keyed by type; a type stays in m_btnGroups while its button
    /// exists.
    /// </summary>
    public class TipBtns : MonoBehaviour
    {
        Dictionary<string, Transform> m_btnGroups;
        void Awake()
        {
            m_btnGroups = new Dictionary<string, Transform>();
        }
        void Start()
        {
            // Loops forever in yoyo mode, scaling the node to 0.9 and back every half second.
            transform.DOScale(0.9f, 0.5f).SetLoops(-1, LoopType.Yoyo);
        }

        /// <summary>
        /// Only the "flagInvite" type is handled; other types are ignored, as are repeat calls
        /// while a flag-invite button already exists.
        /// </summary>
        public void CreateBtn(string type, params object[] args)
        {
            if (type.Equals("flagInvite"))
            {
                if (!m_btnGroups.ContainsKey(type))
                {
                    Button expressionBtn = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Item/Parts/FlagInviteBtn", false, transform)
                        .GetComponent<Button>();
                    expressionBtn.onClick.AddListener(() =>
                    {
                        //点击的音效播放
                        SoundDefine.PlayEffectOfButton(true);

                        // The panel's callback destroys the button and removes its key, which lets
                        // a later CreateBtn call make a new one.
                        MonoSingleton<PanelManager>.Instance.ShowPanel(PanelType.FlagInvitePanel, new BackFunc((obj) =>
                        {
                            Destroy(expressionBtn.gameObject);
                            m_btnGroups.Remove("flagInvite");
                        }));
                    });

                    //红点
                    MonoSingleton<RedManager>.Instance.RegNode(RedManager.RedType.FlagInvite + string.Empty, expressionBtn.transform,
                       () => MonoSingleton<RedManager>.Instance.GetRedNum(RedManager.RedType.FlagInvite) > 0, true);
                    m_btnGroups.Add(type, expressionBtn.transform);
                }
            }
        }

    }
}
