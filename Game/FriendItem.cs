/*
 * Renders one recycled row of the friend panel's infinite list and routes its button taps. Awake
 * caches the child widgets and sends every child Button to OnClick by GameObject name, while a
 * Button added to the row itself forwards the row's data to FriendPanel.ItemClick. SetData runs
 * each time the row is bound to a new entry: it takes the panel's current tab (typeIdx) as
 * currType, then sets labels, button texts and visibility for that tab. The same two operate
 * buttons mean different actions on each tab. On the Friend tab, OperateBtn_2 opens the shared
 * MoreBtn menu, whose del, shield and chat buttons call back into this row's OnClick.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using WelvoVo;
public class FriendItem : DynamicInfinityItem
{
    public FriendPanel friendPanel;
    private Image iconImg;
    private Image favorImg;
    private Text nameText;
    private Text signText;
    private Text addrText;
    private Text stateText;
    private Text favorText;
    private Text btn1Text;
    private Text btn2Text;
    private GameObject objBtn1;
    private GameObject objBtn2;
    private Text infoText;
    private Button[] btns;
    FriendType currType;
    StructFriendItemData data;
    RectTransform itemRect;
    Button flagBtn;
    Text lvText;
    Image gradeBgImg;
    Image gradeLvImg;
    Material grayMaterial;
    private string redID = string.Empty;

    protected virtual void Awake()
    {
        // Each row builds its own gray material, which is applied to OperateBtn_1 when that button
        // is locked.
        grayMaterial = new Material(Shader.Find("UI/Mask Gray"));
        friendPanel = FriendData.instance.friendPanel;
        itemRect = transform as RectTransform;
        iconImg = transform.Find("HeadBtn/Image").GetComponent<Image>();
        favorImg = transform.Find("Favor").GetComponent<Image>();
        lvText = transform.Find("HeadBtn/LV/Text").GetComponent<Text>();
        nameText = transform.Find("GroupInfo/Name").GetComponent<Text>();
        gradeBgImg = transform.Find("GroupInfo/Grade").GetComponent<Image>();
        gradeLvImg = transform.Find("GroupInfo/Grade/Image").GetComponent<Image>();
        stateText = transform.Find("GroupInfo/State").GetComponent<Text>();
        signText = transform.Find("Sign").GetComponent<Text>();
        addrText = transform.Find("Addr").GetComponent<Text>();
        favorText = transform.Find("FavorNum").GetComponent<Text>();
        objBtn1 = transform.Find("OperateBtn_1").gameObject;
        objBtn2 = transform.Find("OperateBtn_2").gameObject;
        btn1Text = transform.Find("OperateBtn_1/Text").GetComponent<Text>();
        btn2Text = transform.Find("OperateBtn_2/Text").GetComponent<Text>();
        infoText = transform.Find("InfoText").GetComponent<Text>();
        flagBtn = transform.Find("FlagBtn").GetComponent<Button>();
        // Opens the Flag window for this row's player; data is read at click time, so it follows
        // whatever SetData bound last.
        EventListener.Get(flagBtn.gameObject).onClick += (obj) =>
        {
            MonoSingleton<WindowManager>.instance.SwitchUI(WindowType.Flag, new object[] { data.player_id.ToString() });
        };

        // AddComponent runs before GetComponentsInChildren below, so this root Button is also
        // wired to OnClick; that listener does nothing unless the row's own name matches one of
        // OnClick's cases.
        Button fbtn = gameObject.AddComponent<Button>();
        fbtn.onClick.AddListener(() =>
        {
            friendPanel.ItemClick(data);
        });

        btns = transform.GetComponentsInChildren<Button>();
        for (int i = 0; i < btns.Length; i++)
        {
            Button btnItem = btns[i];
            btns[i].onClick.AddListener(() =>
            {
                OnClick(btnItem.gameObject);
            });
        }
    }

    public StructFriendItemData GetData()
    {
        return data;
    }

    public void Chat()
    {
        // Hides the more-menu, adds the player to the Chat list, switches the panel to the Chat
        // tab and then selects this player; ItemClick comes last so it runs after the tab switch.
        friendPanel.moerBtn.Show(false);
        FriendData.instance.AddData(FriendType.Chat, data);
        friendPanel.ClickTypeBtn((int)FriendType.Chat);
        friendPanel.ItemClick(data);
    }

    protected virtual void OnClick(GameObject click)
    {
        // The names del, shield and chat come from MoreBtn menu buttons, passed back through the
        // callback given in the Friend case of OperateBtn_2.
        switch (click.name)
        {
            case "del":
                friendPanel.moerBtn.Show(false);
                // Each action sends its own code as the second argument of Deal_Send; only shield
                // also passes the player's name.
                FriendData.instance.Deal_Send(data.player_id, 5, string.Empty);
                break;
            case "shield":
                friendPanel.moerBtn.Show(false);
                FriendData.instance.Deal_Send(data.player_id, 3, data.name);
                Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.friendShieldTips));
                break;
            case "chat":
                Chat();
                break;
            case "HeadBtn":
                MonoSingleton<WindowManager>.instance.ShowWindow(WindowType.PlayerInfo, new object[] { data.player_id.ToString()});
                break;
            case "OperateBtn_1":
                switch (currType)
                {
                    case FriendType.Friend:
                        DSData.instance.SendDS(data.player_id);
                        // Remembers this row in DSData.currentItem after the send.
                        DSData.instance.currentItem = this;
                        break;
                    case FriendType.Add:

                        break;
                    case FriendType.Apply:
                        FriendData.instance.Deal_Send(data.player_id, 2, string.Empty);
                        // On the Apply tab this button is labelled refuse, and the entry is
                        // removed from the Apply list right after the send.
                        FriendData.instance.RemoveData(currType, data);
                        break;
                }

                break;
            case "OperateBtn_2":
                switch (currType)
                {
                    case FriendType.Friend:
                        // Toggles the shared menu, anchors it at this button and passes this
                        // OnClick as its click handler.
                        friendPanel.moerBtn.Show(!friendPanel.moerBtn.isShow, click.transform, OnClick);
                        break;
                    case FriendType.Add:
                        // ClickAdd is recorded even when the player is already a friend; SetData
                        // later checks Clicked, so the sent text still shows after the row is
                        // recycled.
                        FriendData.instance.ClickAdd(data.player_id);
                        if (!FriendData.instance.IsFriend(data.player_id))
                        {
                            FriendData.instance.Add_Friend(data.player_id.ToString());
                        }
                        objBtn2.SetActive(false);
                        infoText.gameObject.SetActive(true);
                        infoText.text = StringDefine.Friend_Have_Send;
                        break;
                    case FriendType.Apply:
                        FriendData.instance.Deal_Send(data.player_id, 1, string.Empty);
                        break;
                    case FriendType.Shield:
                        FriendData.instance.Deal_Send(data.player_id, 4, string.Empty);
                        break;
                }

                break;
        }
    }

    public override void SetData(object _data)
    {
        base.SetData(_data);
        // The tab comes from the panel rather than from the bound data, so every row shows the
        // panel's current tab.
        FriendType _type = (FriendType)FriendData.instance.friendPanel.typeIdx;
        data = (StructFriendItemData)mData;
        currType = _type;

        // A recycled row may still own a red-dot node from its previous Chat entry; that node is
        // removed before binding again so the dot doesn't follow the old player.
        if (!string.IsNullOrEmpty(redID))
        {
            MonoSingleton<RedManager>.instance.RemoveNode(redID);
            redID = string.Empty;
        }
        // An empty slot keeps the old visuals; only the type, data and red-dot node are cleared.
        if (mData == null)
        {
            return;
        }
        // Every per-tab toggle is reset first because the switch below changes only some of them
        // for each tab.
        objBtn1.SetActive(true);
        objBtn2.SetActive(true);
        infoText.gameObject.SetActive(false);
        // Stretches the row to the scroll view's width and keeps its height.
        itemRect.sizeDelta = new Vector2(friendPanel.scrollView.sizeDelta.x, itemRect.sizeDelta.y);
        stateText.text = string.Empty;

        bool noClick = false;
        if (currType == FriendType.Friend)
        {
            // For a friend where DSData.IsDSED returns true, OperateBtn_1 is grayed, locked and
            // given gray text; otherwise the normal material and brown text come back.
            if (DSData.instance.IsDSED(data.player_id))
            {
                noClick = true;
            }
        }

        Button ob1btn = objBtn1.GetComponent<Button>();
        ob1btn.GetComponent<Image>().material = noClick ? grayMaterial : null;
        ob1btn.interactable = !noClick;
        btn1Text.color = noClick ? new Color(0.5f, 0.5f, 0.5f) : new Color(0.5411765f, 0.21960784f, 0.09411765f);

        // The flag button shows only on the Friend tab and only for entries with has_flag_box.
        flagBtn.gameObject.SetActive(currType == FriendType.Friend && data.has_flag_box);
        switch (currType)
        {
            case FriendType.Friend:
                objBtn1.SetActive(true);
                btn1Text.text = StringDefine.friendInteract;
                btn2Text.text = StringDefine.friendMore;
                if (data.state == StructFriendItemData.FriendState.OnGame)
                {
                    stateText.text = StringDefine.friend_state1;
                }
                else if (data.state == StructFriendItemData.FriendState.OffLine)
                {
                    // An is_online of -1 shows the plain offline text, and a positive value is
                    // formatted by GetTimeStr into OffLine1; 0 and other negatives leave the state
                    // blank.
                    if (data.is_online == -1)
                    {
                        stateText.text = StringDefine.OffLine;
                    }
                    else if (data.is_online > 0)
                    {
                        stateText.text = string.Format(StringDefine.OffLine1, MonoSingleton<TimeManager>.instance.GetTimeStr(data.is_online));
                    }
                }
                else if (data.state == StructFriendItemData.FriendState.OnLine)
                {
                    stateText.text = StringDefine.OnLine;
                }
                break;
            case FriendType.Add:
                objBtn1.SetActive(false);
                // The Add tab hides OperateBtn_1. OperateBtn_2 becomes the add button unless the
                // player is already a friend or was already clicked, in which case a status text
                // replaces it.
                if (FriendData.instance.IsFriend(data.player_id))
                {
                    objBtn2.SetActive(false);
                    infoText.gameObject.SetActive(true);
                    infoText.text = StringDefine.Friend_Have;
                }
                else if (FriendData.instance.Clicked(data.player_id))
                {
                    objBtn2.SetActive(false);
                    infoText.gameObject.SetActive(true);
                    infoText.text = StringDefine.Friend_Have_Send;
                }
                else
                {
                    objBtn2.SetActive(true);
                    btn2Text.text = StringDefine.friendAdd;
                }
                break;
            case FriendType.Apply:
                btn1Text.text = StringDefine.friendRefuse;
                btn2Text.text = StringDefine.friendAccept;
                break;
            case FriendType.Shield:
                objBtn1.SetActive(false);
                btn1Text.text = string.Empty;
                btn2Text.text = StringDefine.Cancel + StringDefine.friendShield;
                break;
            case FriendType.Chat:
                stateText.text = string.Empty;
                itemRect.sizeDelta = new Vector2(friendPanel.scrollView.sizeDelta.x, itemRect.sizeDelta.y);
                // The node id joins the FriendChat red type with the player id, so each chat row
                // has its own node; it is kept in redID for removal on the next SetData.
                redID = RedManager.RedType.FriendChat + string.Empty + data.player_id;
                // The dot shows only when this player is not the chat currently open in the panel
                // and has an unread FriendChat count above zero.
                MonoSingleton<RedManager>.instance.RegNode(redID, transform, () => { return data.player_id != friendPanel.curChatID && MonoSingleton<RedManager>.instance.GetRedNum(RedManager.RedType.FriendChat, data.player_id + string.Empty) > 0; });
                Vector3 pos = transform.localPosition;
                // Chat rows are centred horizontally at half the scroll view's width.
                pos.x = friendPanel.scrollView.sizeDelta.x / 2;
                transform.localPosition = pos;
                break;
        }
        // The favor icon tier is the floor of negative_energy / 500; for example, 1234 gives
        // favor_2.
        string path = "Image/Common/flag/Favor/favor_" + Mathf.Floor((float)(data.negative_energy / 500));

        favorImg.overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>(path);
        nameText.text = data.name;
        if (currType == FriendType.Chat)
        {
            // Chat rows show the time since the last personal chat instead of the signature; 0
            // means no recorded chat and leaves the text blank.
            int last_t = FriendData.instance.GetLastPersonalChatTime(data.player_id.ToString());
            if (last_t == 0)
            {
                signText.text = string.Empty; 
            }
            else
            {
                // Elapsed time is server time minus last chat time, for example 1000 − 700 = 300,
                // which GetTimeStr then formats.
                last_t = (int)(MonoSingleton<TimeManager>.instance.GetServerTime - last_t);
                signText.text = string.Format(StringDefine.OffLine2, MonoSingleton<TimeManager>.instance.GetTimeStr(int.Parse(last_t.ToString())));
            }
        }
        else
        {
            // An empty signature falls back to the default text.
            if (string.IsNullOrEmpty(data.sign))
            {
                signText.text = StringDefine.Friend_SignDef;
            }
            else
            {
                signText.text = data.sign;
            }
        }
        addrText.text = data.addr;
        favorText.text = data.negative_energy + string.Empty;
        lvText.text = data.level.ToString();


        // Takes the rows of the season table whose star_num equals gradeLv, then the row whose lvl
        // equals grade; that row gives the badge and level icons. With no match, the previous
        // sprites stay in place.
        List<CSVLine> gradeLine = MonoSingleton<CSVHelper>.instance.GetList("seazon", "star_num", data.gradeLv);
        if (gradeLine != null)
        {
            CSVLine line = null;
            for (int i = 0; i < gradeLine.Count; i++)
            {
                if ((int)gradeLine[i]["lvl"] == data.grade)
                {
                    line = gradeLine[i];
                    break;
                }
            }
            if (line != null)
            {
                gradeBgImg.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_GradeIcon, "duanwei_" + line["icon"]);
                gradeLvImg.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_GradeIcon, "duanweidengji_" + line["lvl"]);
            }
        }

        // Runs 0.03 s later and uses nameText's sizeDelta at that moment. The badge goes to name x
        // + width + 20 and the state text 80 beyond the badge: a name at x 0 with width 100 puts
        // the badge at 120 and the state at 200.
        MonoSingleton<TimeManager>.instance.DeleyFun(() =>
        {
            Vector3 v3 = nameText.transform.localPosition;
            v3.x = v3.x + ((RectTransform)nameText.transform).sizeDelta.x + 20;
            (gradeBgImg.transform as RectTransform).anchoredPosition3D = v3;
            v3.x += 80;
            (stateText.transform as RectTransform).anchoredPosition3D = v3;
        }, 0.03f);
    }
}
