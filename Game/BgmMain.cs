/*
 * Shows the player's BGM tracks, lets one be set as the track in use, and composes a track of a
 * chosen grade from lower-grade tracks plus fragments. Loading the skin wires the UI references,
 * registers three server replies and requests the BGM list; the list reply then refreshes
 * whichever tab is on. Two pools of BGMItem rows are reused and grown to match bgmList: AllBGM for
 * the main list and SubBGM for the compose list. Compose state is shared by aimStar, curStar,
 * curPiece, needBGMnum, needMoney and allPieceDic: InitComposeView lays out slots, ClickCompItem
 * picks a slot, ClickSubItem fills it, and ComposeBtn sends the picked IDs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Collections;
using WelvoVo;

/// <summary>
/// BGM主界面
/// </summary>
public class BgmMain : SceneBase
{
    /** UI Objects Section **/
    Text MoneyText;             //现存碎片
    Transform GridTrans;        //BGM列表节点
    Toggle ToggleBGM;           //BGM列表开关
    Toggle ToggleCompose;       //BGM合成开关
    GameObject BGMRightObj;     //右侧
    GameObject ComposeObj;      //合成
    Text BGMnameText;           //名称
    Image BGMicon;              //图标
    Image BGMgrade;             //品质
    Transform BGMCondis;        //条件
    GameObject BtnUse;          //使用按钮
    GameObject ObjUsed;         //已使用

    Text CompTopType;           //合成类型
    GameObject CompTopList;     //等级列表   
    Image CompLeftIcon;         //合成icon
    Image CompLeftGrade;        //合成品质
    Transform CompItems;        //材料栏
    Transform CompGrid;         //合成列表

    /** Global Variable Section **/
    List<BGMItem> AllBGM;
    /// <summary>
    /// Rows under CompGrid, kept in step with AllBGM: after a refresh, row i shows bgmList[i], and
    /// rows past the list's length are reset.
    /// </summary>
    List<BGMItem> SubBGM;

    /// <summary>
    /// Row shown in the right panel. It is null until the first ClickItem, which is why the first
    /// selection plays no sound.
    /// </summary>
    BGMItem curItem;    //当前所选BGM
    /// <summary>
    /// ID of the track in use. A value of 0 means no track is marked as used.
    /// </summary>
    int curBGMId;       //当前使用BGM

    /// <summary>
    /// Replaced by each get-list reply and sorted by descending bgm_id, so row indexes in both
    /// pools line up with it.
    /// </summary>
    List<LOGIC_BGM_PROTO> bgmList;      //BGM数量
    /// <summary>
    /// Count the current slot needs, parsed from the slot's text in ClickCompItem and compared with
    /// a row's Number in ClickSubItem.
    /// </summary>
    int needBGMnum;     //材料Num
    /// <summary>
    /// Selected material slot under CompItems. Null means no slot is chosen yet, and
    /// SatisfyConditions treats that case separately; a change of target grade resets it.
    /// </summary>
    Transform curPiece; //当前材料
    GameObject objPieceNotOK = null;   //未满足材料条件
    GameObject objNoBGMText = null;
    /// <summary>
    /// Stays 0 until the compose view is first built, then holds the target grade 1 to 5, which is
    /// also the row ID looked up in the BGM_compose table.
    /// </summary>
    int aimStar;   //目标品质
    /// <summary>
    /// Grade filter for the compose list. It is set to 0 when the target changes, so
    /// RefreshRightType(0) shows only rows whose Star is 0.
    /// </summary>
    int curStar;   //当前品质 目标-1
    /// <summary>
    /// Maps a material grade (1 to 4, or 44 for the second grade-4 slot) to the BGM ID picked for
    /// it. ComposeBtn sends 0 for absent keys.
    /// </summary>
    Dictionary<int, int> allPieceDic;//所有材料堆
    /// <summary>
    /// Fragment count the current target needs, taken from the need_mat_num column.
    /// </summary>
    int needMoney;

    protected override IEnumerator OnInitSkin()
    {
        // Title and skin path must be set before the base coroutine loads the skin, so the order
        // here matters.
        base.titleName = "BGM";
        base.SetMainSkinPath("Prefabs/UI/Weapon/BGMMain");
        yield return base.OnInitSkin();
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        // References are resolved before the request goes out, because the reply handler writes
        // into these UI fields.
        this.InitComponent();

        // Registering for the replies before sending the request ensures the get-list reply
        // reaches NetBackcall.
        int[] serverRevList = { (int)Net_Event.LOGIC_SC_GET_BGM_RET, (int)Net_Event.LOGIC_SC_USE_BGM_RET, (int)Net_Event.LOGIC_SC_COMPOSE_BGM_RET };
        SetNetRec(serverRevList);
        MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.LOGIC_CS_GET_BGM, new LOGIC_CS_GET_BGM_PROTO());
    }

    protected override void NetBackcall(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch (nMessageID)
        {
            case (int)Net_Event.LOGIC_SC_GET_BGM_RET:
                LOGIC_SC_GET_BGM_RET_PROTO succ0 = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_BGM_RET_PROTO>(pBuffer, nSize);

                // Sorting descending keeps the pools aligned with bgmList; for example, IDs 3,1,2
                // become 3,2,1.
                bgmList = succ0.bgm_list;
                bgmList.Sort((x, y) =>
                {
                    return -x.bgm_id.CompareTo(y.bgm_id);
                });
                curBGMId = succ0.cur_bgm;
                // The fragment count is held only as text; SatisfyConditions and the fragment slot
                // parse or copy it back from here.
                MoneyText.text = succ0.m_piece_num.ToString();

                // Only the visible tab is rebuilt; the other tab is rebuilt by its toggle handler
                // when it is switched on.
                if (ToggleBGM.isOn) RefreshMainScroll();
                else if (ToggleCompose.isOn)
                {
                    // SubBGM counts are refreshed first, so the picked materials below are checked
                    // against the new numbers.
                    RefreshRightView();
                    // The fragment slot is named "item" by InitComposeView; its text becomes
                    // "have/need" using the table row for the current target.
                    CSVLine csvLine = MonoSingleton<CSVHelper>.instance.Get_ID_Data("BGM_compose", aimStar);
                    GetComposeItem("item").Find("Text").GetComponent<Text>().text = MoneyText.text + "/" + csvLine["need_mat_num"];

                    // Rechecks every picked material after a refresh. The picked ID is looked up
                    // among the SubBGM rows; if the count still covers the need, the slot shows
                    // "have/need"; otherwise the slot returns to its empty add-button form and the
                    // pick is queued for removal.
                    Dictionary<int, int>.Enumerator iter = allPieceDic.GetEnumerator();
                    List<int> linksKey = new List<int>();
                    while (iter.MoveNext())
                    {
                        int star = iter.Current.Key;
                        int id = iter.Current.Value;
                        int neednum = 0;
                        switch (star)
                        {
                            // Maps each dictionary key to its table column; key 44 uses the second
                            // grade-4 column.
                            case 1: neednum = (int)csvLine["one_num"]; break;
                            case 2: neednum = (int)csvLine["two_num"]; break;
                            case 3: neednum = (int)csvLine["three_num"]; break;
                            case 4: neednum = (int)csvLine["four_num1"]; break;
                            case 44: neednum = (int)csvLine["four_num2"]; break;
                        }
                        bool flag = false;
                        for (int i = 0; i < SubBGM.Count; i++)
                        {
                            if (SubBGM[i].ID == id)
                            {
                                flag = true;
                                // Slot names follow InitComposeView: the grade digit, or "4s" for
                                // key 44.
                                Transform trans = GetComposeItem(star == 44 ? "4s" : star.ToString());
                                // Example: need 3 and a row Number of 5 shows "5/3" and keeps the
                                // pick.
                                if (neednum <= SubBGM[i].Number)
                                {
                                    trans.Find("Text").GetComponent<Text>().text = SubBGM[i].Number + "/" + neednum;
                                }
                                else
                                {
                                    trans.Find("AddBtn").Show();
                                    trans.Find("Image").Hide();
                                    // Rebuilds the empty-slot text in the same prefix + count +
                                    // suffix form that ClickCompItem parses.
                                    string text = string.Empty;
                                    switch (star)
                                    {
                                        case 1: text = StringDefine.BGMNeedD; break;
                                        case 2: text = StringDefine.BGMNeedC; break;
                                        case 3: text = StringDefine.BGMNeedB; break;
                                        case 4: text = StringDefine.BGMNeedA; break;
                                        case 44: text = StringDefine.BGMNeedA; break;
                                    }
                                    trans.Find("Text").GetComponent<Text>().text = text + neednum + StringDefine.Number;
                                    linksKey.Add(star);
                                }
                                break;
                            }
                        }
                        //BGM不够
                        if (!flag)
                        {
                            Transform trans = GetComposeItem(star == 44 ? "4s" : star.ToString());
                            trans.Find("AddBtn").Show();
                            trans.Find("Image").Hide();
                            string text = string.Empty;
                            switch (star)
                            {
                                case 1: text = StringDefine.BGMNeedD; break;
                                case 2: text = StringDefine.BGMNeedC; break;
                                case 3: text = StringDefine.BGMNeedB; break;
                                case 4: text = StringDefine.BGMNeedA; break;
                                case 44: text = StringDefine.BGMNeedA; break;
                            }
                            trans.Find("Text").GetComponent<Text>().text = text + neednum + StringDefine.Number;
                            linksKey.Add(star);
                        }
                    }

                    // Removal happens after the loop, because changing a Dictionary while it is
                    // being enumerated throws an InvalidOperationException.
                    for (int i = 0; i < linksKey.Count; i++)
                    {
                        allPieceDic.Remove(linksKey[i]);
                    }
                }
                break;
            case (int)Net_Event.LOGIC_SC_USE_BGM_RET:
                LOGIC_SC_USE_BGM_RET_PROTO succ1 = ProtobufHelper.ToProtoBuf<LOGIC_SC_USE_BGM_RET_PROTO>(pBuffer, nSize);
                // Clears the first row flagged as used; the loop that follows flags the row whose
                // ID the server returned.
                for (int i = 0; i < AllBGM.Count; i++)
                {
                    if (AllBGM[i].IsUse)
                    {
                        AllBGM[i].SetUsed(false);
                        break;
                    }
                }
                for (int i = 0; i < AllBGM.Count; i++)
                {
                    if (AllBGM[i].ID == succ1.bgm_id)
                    {
                        AllBGM[i].SetUsed(true);
                        break;
                    }
                }
                // The selected row may or may not be the one that changed, so its button state is
                // read again from IsUse.
                BtnUse.SetActive(!curItem.IsUse);
                ObjUsed.SetActive(curItem.IsUse);
                break;
            case (int)Net_Event.LOGIC_SC_COMPOSE_BGM_RET:
                // A new list request refreshes counts and fragments after the compose; its reply
                // rechecks the picks. The result panel is given the composed ID.
                MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.LOGIC_CS_GET_BGM, new LOGIC_CS_GET_BGM_PROTO());
                LOGIC_SC_COMPOSE_BGM_RET_PROTO compsucc = ProtobufHelper.ToProtoBuf<LOGIC_SC_COMPOSE_BGM_RET_PROTO>(pBuffer, nSize);
                MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.WeaponLevelUp, compsucc.bgm_id);
                break;
        }
    }

    /// <summary>
    /// 刷新列表
    /// </summary>
    void RefreshMainScroll()
    {
        // An empty grid means this is the first build: one row is created per entry, and each
        // lambda captures its own loop-local item.
        if (GridTrans.childCount == 0)//初始创建
        {
            GameObject prefabObj = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/UI/Weapon/BGMItem");
            for (int i = 0; i < bgmList.Count; i++)
            {
                BGMItem item = Instantiate(prefabObj, GridTrans).AddComponent<BGMItem>();
                item.SetData(bgmList[i]);
                // A row is marked used only when curBGMId is non-zero and matches; otherwise it is
                // explicitly cleared, because rows are reused.
                if (curBGMId != 0 && curBGMId == bgmList[i].bgm_id) item.SetUsed(true);
                else item.SetUsed(false);
                item.GetComponent<Button>().onClick.AddListener(() => { ClickItem(item.gameObject); });
                AllBGM.Add(item);
            }
            // Selecting the first row fills the right panel; with no tracks the panel is hidden
            // instead.
            if (AllBGM.Count != 0)
            {
                ClickItem(AllBGM[0].gameObject);
            }
            else BGMRightObj.Hide();
        }
        else //刷新列表
        {
            // The pool only grows. New rows get their data in the rebind loop below.
            if (bgmList.Count > AllBGM.Count)
            {
                int num = bgmList.Count - AllBGM.Count;
                GameObject prefabObj = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/UI/Weapon/BGMItem");
                for (int i = 0; i < num; i++)
                {
                    BGMItem item = Instantiate(prefabObj, GridTrans).AddComponent<BGMItem>();
                    item.GetComponent<Button>().onClick.AddListener(() => { ClickItem(item.gameObject); });
                    AllBGM.Add(item);
                }
            }
            // Rows are rebound by index, so row i always shows bgmList[i].
            for (int i = 0; i < bgmList.Count; i++)
            {
                AllBGM[i].gameObject.Show();
                AllBGM[i].SetData(bgmList[i]);
                if (curBGMId != 0 && curBGMId == bgmList[i].bgm_id) AllBGM[i].SetUsed(true);
                else AllBGM[i].SetUsed(false);
            }
            // Hides the surplus rows; for example, a pool of 5 with 3 tracks hides rows 3 and 4.
            for (int i = 0; i < AllBGM.Count - bgmList.Count; i++)
            {
                AllBGM[i + bgmList.Count].gameObject.Hide();
            }
        }

        // The empty-state text shows only when the list has no entries.
        objNoBGMText.SetActive(bgmList.Count <= 0);
    }


    /// <summary>
    /// 获取组件
    /// </summary>
    void InitComponent()
    {
        // Paths are tied to the BGMMain prefab layout; renaming a node there makes Find return
        // null.
        MoneyText = SkinTransform.Find("Money/Text").GetComponent<Text>();
        GridTrans = SkinTransform.Find("ScrollView/Viewport/Content");
        ToggleBGM = SkinTransform.Find("Toggles/ToggleBGM").GetComponent<Toggle>();
        ToggleCompose = SkinTransform.Find("Toggles/ToggleComp").GetComponent<Toggle>();
        BGMRightObj = SkinTransform.Find("Right").gameObject;
        ComposeObj = SkinTransform.Find("Compose").gameObject;
        objNoBGMText = SkinTransform.Find("Text").gameObject;

        BGMnameText = BGMRightObj.transform.Find("Name/Text").GetComponent<Text>();
        BGMicon = BGMRightObj.transform.Find("Icon/Icon").GetComponent<Image>();
        BGMgrade = BGMRightObj.transform.Find("Icon/Grade").GetComponent<Image>();
        BGMCondis = BGMRightObj.transform.Find("Conditions");
        BtnUse = BGMRightObj.transform.Find("UseBtn").gameObject;
        ObjUsed = BGMRightObj.transform.Find("Used").gameObject;

        CompTopType = ComposeObj.transform.Find("Top/Image/Text").GetComponent<Text>();
        CompTopList = ComposeObj.transform.Find("Top/Type").gameObject;
        CompLeftIcon = ComposeObj.transform.Find("Left/Icon/Icon").GetComponent<Image>();
        CompLeftGrade = ComposeObj.transform.Find("Left/Icon/Grade").GetComponent<Image>();
        CompItems = ComposeObj.transform.Find("Left/Items");
        objPieceNotOK = ComposeObj.transform.Find("Left/ComposeBtn/Warning").gameObject;
        CompGrid = ComposeObj.transform.Find("ScrollView/Viewport/Content");

        // 0 tells ToggleComposeClick that the compose view has not been built yet.
        aimStar = 0;

        AllBGM = new List<BGMItem>();
        SubBGM = new List<BGMItem>();
        bgmList = new List<LOGIC_BGM_PROTO>();
        allPieceDic = new Dictionary<int, int>();

        ToggleBGM.onValueChanged.AddListener(ToggleBGMClick);
        ToggleCompose.onValueChanged.AddListener(ToggleComposeClick);
        // Each slot button passes its own GameObject, so ClickCompItem reads the name
        // InitComposeView assigns later rather than a fixed index.
        for (int i = 0; i < CompItems.childCount; i++)
        {
            Button btn = CompItems.GetChild(i).GetComponent<Button>();
            btn.onClick.AddListener(() => { ClickCompItem(btn.gameObject); });
        }
    }

    void ToggleBGMClick(bool isOn)
    {
        // Only the switch-on event does any work; the switch-off event is ignored.
        if (isOn)
        {
            // GridTrans.parent.parent is the ScrollView node, according to the path used in
            // InitComponent.
            GridTrans.parent.parent.Show();
            ComposeObj.Hide();
            BGMRightObj.Show();
            RefreshMainScroll();
        }
    }

    void ToggleComposeClick(bool isOn)
    {
        if (isOn)
        {
            GridTrans.parent.parent.Hide();
            ComposeObj.Show();
            BGMRightObj.Hide();
            objNoBGMText.Hide();
            // The compose list is refreshed before the slots are laid out. Reopening rebuilds the
            // slots for the last chosen grade, which clears the earlier picks.
            RefreshRightView();
            if (aimStar == 0) InitComposeView();
            else InitComposeView(aimStar);
        }
    }
    /// <summary>
    /// 点击材料
    /// </summary>
    void ClickCompItem(GameObject go)
    {
        // The fragment slot cannot be selected; it has no matching list of tracks.
        if (go.name.IndexOf("item") != -1)
        {
            return;
        }
        curPiece = go.transform;
        string text = curPiece.Find("Text").GetComponent<Text>().text;
        // Matching is by substring, so "4s" falls into the grade-4 branch and shares its filter.
        if (go.name.IndexOf("1") != -1)
        {
            curStar = 1;
            RefreshRightType(curStar);
            // The count is parsed only while the text carries the StringDefine.Number suffix, as
            // the empty-slot text does. For example, BGMNeedD + 3 + Number yields 3.
            if (text.IndexOf(StringDefine.Number) != -1)
            {
                needBGMnum = int.Parse(text.Replace(StringDefine.BGMNeedD, string.Empty).Replace(StringDefine.Number, string.Empty));
            }
        }
        else if (go.name.IndexOf("2") != -1)
        {
            curStar = 2;
            RefreshRightType(curStar);
            if (text.IndexOf(StringDefine.Number) != -1)
            {
                needBGMnum = int.Parse(text.Replace(StringDefine.BGMNeedC, string.Empty).Replace(StringDefine.Number, string.Empty));
            }
        }
        else if (go.name.IndexOf("3") != -1)
        {
            curStar = 3;
            RefreshRightType(curStar);
            if (text.IndexOf(StringDefine.Number) != -1)
            {
                needBGMnum = int.Parse(text.Replace(StringDefine.BGMNeedB, string.Empty).Replace(StringDefine.Number, string.Empty));
            }
        }
        else if (go.name.IndexOf("4") != -1)
        {
            curStar = 4;
            RefreshRightType(curStar);
            if (text.IndexOf(StringDefine.Number) != -1)
            {
                needBGMnum = int.Parse(text.Replace(StringDefine.BGMNeedA, string.Empty).Replace(StringDefine.Number, string.Empty));
            }
        }
    }
    /// <summary>
    /// 初始化合成栏
    /// </summary>
    void InitComposeView(int star = 1)
    {
        // Picks belong to one target grade, so they are discarded whenever the slots are rebuilt.
        allPieceDic.Clear();

        aimStar = star;
        // Slots are filled in column order, skipping zero columns, and index counts those used.
        // Example: one_num 2, three_num 1 and need_mat_num 50 give slots "1", "3" and "item", and
        // the rest are hidden.
        int index = 0;//动态生成
        CSVLine csvLine = MonoSingleton<CSVHelper>.instance.Get_ID_Data("BGM_compose", star);
        if ((int)csvLine["one_num"] != 0)
        {
            Transform items = CompItems.GetChild(index);
            items.Show();
            items.name = "1";
            int num = (int)csvLine["one_num"];
            items.Find("AddBtn").Show();
            items.Find("Image").Hide();
            items.Find("Text").GetComponent<Text>().text = StringDefine.BGMNeedD + num + StringDefine.Number;
            index++;
        }
        if ((int)csvLine["two_num"] != 0)
        {
            Transform items = CompItems.GetChild(index);
            items.Show();
            items.name = "2";
            int num = (int)csvLine["two_num"];
            items.Find("AddBtn").Show();
            items.Find("Image").Hide();
            items.Find("Text").GetComponent<Text>().text = StringDefine.BGMNeedC + num + StringDefine.Number;
            index++;
        }
        if ((int)csvLine["three_num"] != 0)
        {
            Transform items = CompItems.GetChild(index);
            items.Show();
            items.name = "3";
            int num = (int)csvLine["three_num"];
            items.Find("AddBtn").Show();
            items.Find("Image").Hide();
            items.Find("Text").GetComponent<Text>().text = StringDefine.BGMNeedB + num + StringDefine.Number;
            index++;
        }
        if ((int)csvLine["four_num1"] != 0)
        {
            Transform items = CompItems.GetChild(index);
            items.Show();
            items.name = "4";
            int num = (int)csvLine["four_num1"];
            items.Find("AddBtn").Show();
            items.Find("Image").Hide();
            items.Find("Text").GetComponent<Text>().text = StringDefine.BGMNeedA + num + StringDefine.Number;
            index++;
        }
        if ((int)csvLine["four_num2"] != 0)
        {
            Transform items = CompItems.GetChild(index);
            items.Show();
            items.name = "4s";
            int num = (int)csvLine["four_num2"];
            items.Find("AddBtn").Show();
            items.Find("Image").Hide();
            items.Find("Text").GetComponent<Text>().text = StringDefine.BGMNeedA + num + StringDefine.Number;
            index++;
        }
        // The fragment slot always comes after the material slots, and only when the table asks
        // for fragments.
        needMoney = (int)csvLine["need_mat_num"];
        if (needMoney != 0)
        {
            Transform items = CompItems.GetChild(index);
            items.Show();
            items.name = "item";
            // The fragment slot's AddBtn is hidden, so SatisfyConditions checks only the fragment
            // count for it.
            items.Find("AddBtn").Hide();
            items.Find("Image/Image").Hide();
            items.Find("Image").Show();
            items.Find("Image").GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "BGM_bi");
            items.Find("Image").GetComponent<Image>().SetNativeSize();
            items.Find("Image").localScale = Vector3.one * 1.4f;
            items.Find("Text").GetComponent<Text>().text = MoneyText.text + "/" + needMoney;
            index++;
        }
        // Hides every child from index onward, so slots left over from a larger earlier target
        // disappear.
        if (index <= CompItems.childCount - 1)
        {
            for (int i = 0; i < CompItems.childCount - index; i++)
            {
                CompItems.GetChild(index + i).Hide();
            }
        }
        // The warning starts out visible. For the default grade it is checked at once, because
        // SatisfyConditions can pass grade 1 on fragments alone while no slot is selected.
        objPieceNotOK.Show();
        if (star == 1)//默认
        {
            objPieceNotOK.SetActive(!SatisfyConditions());
        }
    }
    /// <summary>
    /// 刷新右侧列表
    /// </summary>
    void RefreshRightView()
    {
        // On the first build the rows start hidden and scaled to 0.7; they become visible once
        // RefreshRightType selects a grade.
        if (CompGrid.childCount == 0)
        {
            GameObject prefabObj = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/UI/Weapon/BGMItem");
            for (int i = 0; i < bgmList.Count; i++)
            {
                BGMItem item = Instantiate(prefabObj, CompGrid).AddComponent<BGMItem>();
                item.SetData(bgmList[i]);
                if (curBGMId != 0 && curBGMId == bgmList[i].bgm_id) item.SetUsed(true);
                else item.SetUsed(false);
                item.GetComponent<Button>().onClick.AddListener(() => { ClickSubItem(item.gameObject); });
                item.transform.localScale = Vector3.one * 0.7f;
                item.gameObject.Hide();
                SubBGM.Add(item);
            }
        }
        else
        {
            // Grows the pool to the list's length; rows are never destroyed.
            if (bgmList.Count > SubBGM.Count)
            {
                int num = bgmList.Count - SubBGM.Count;
                GameObject prefabObj = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/UI/Weapon/BGMItem");
                for (int i = 0; i < num; i++)
                {
                    BGMItem item = Instantiate(prefabObj, CompGrid).AddComponent<BGMItem>();
                    item.GetComponent<Button>().onClick.AddListener(() => { ClickSubItem(item.gameObject); });
                    item.transform.localScale = Vector3.one * 0.7f;
                    SubBGM.Add(item);
                }
            }
            // Every row is reset before rebinding, so rows beyond bgmList keep no stale data.
            for (int i = 0; i < SubBGM.Count; i++)
            {
                SubBGM[i].Reset();
            }
            for (int i = 0; i < bgmList.Count; i++)
            {
                SubBGM[i].SetData(bgmList[i]);
                if (curBGMId != 0 && curBGMId == bgmList[i].bgm_id) SubBGM[i].SetUsed(true);
                else SubBGM[i].SetUsed(false);
            }
            // Reapplies the current grade filter to the rebound rows.
            RefreshRightType(curStar);
        }
    }

    void ClickSubItem(GameObject go)
    {
        BGMItem item = go.GetComponent<BGMItem>();
        // A track qualifies only if its count covers the slot's need; otherwise a tip is shown and
        // nothing changes.
        if (item.Number >= needBGMnum)
        {
            Image itemImage = curPiece.Find("Image").GetComponent<Image>();
            Image itemGradeImage = curPiece.Find("Image/Image").GetComponent<Image>();
            curPiece.Find("AddBtn").Hide();
            itemImage.gameObject.Show();
            itemGradeImage.gameObject.Show();
            // Chooses the icon and grade sprites by the track's Star; a Star outside 1 to 4 keeps
            // whatever sprites were there before.
            switch (item.Star.ToString())
            {
                case "1":
                    itemImage.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "bai");
                    itemGradeImage.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "bai_1");
                    break;
                case "2":
                    itemImage.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "lv");
                    itemGradeImage.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "lv_1");
                    break;
                case "3":
                    itemImage.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "lan");
                    itemGradeImage.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "lan_1");
                    break;
                case "4":
                    itemImage.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "zi");
                    itemGradeImage.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "zi_1");
                    break;
            }
            itemImage.SetNativeSize();
            itemImage.transform.localScale = Vector3.one * 0.9f;
            curPiece.Find("Text").GetComponent<Text>().text = item.Number + "/" + needBGMnum;
            // Filling a slot can complete the set, so the warning is evaluated again.
            objPieceNotOK.SetActive(!SatisfyConditions());

            if (curPiece.name.Equals("4s"))
            {
                // The second grade 4 slot is stored under key 44, which the compose
                // request sends as four_star_id2; picking again replaces the earlier ID.
                allPieceDic[44] = item.ID;
            }
            else
            {
                // The key is the track's own Star; for example, a grade 2 track picked for slot
                // "2" is stored under key 2, replacing any earlier pick.
                allPieceDic[item.Star] = item.ID;
            }
        }
        else
        {
            Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.BGMPieceLess));
        }
    }

    void ClickItem(GameObject go)
    {
        // After the first selection, every click plays the clicked track, including a click on the
        // row already selected, which then returns early.
        if (curItem != null)
        {
            MonoSingleton<BGMSound>.instance.PlayUISound(go.GetComponent<BGMItem>().ID);
            if (curItem.Equals(go.GetComponent<BGMItem>())) return;
            else curItem.SetChose(false);
        }
        curItem = go.GetComponent<BGMItem>();
        curItem.SetChose(true);
        BGMnameText.text = curItem.Data["bgm_name"].ToString();
        BtnUse.SetActive(!curItem.IsUse);
        ObjUsed.SetActive(curItem.IsUse);
        // Shows condition children by grade: grades 1 and 2 show child 2, grade 3 adds child 3,
        // grade 4 adds child 1, and grade 5 shows all four.
        switch (curItem.Data["bgm_star"].ToString())
        {
            case "1":
                BGMCondis.GetChild(2).Show();
                BGMCondis.GetChild(0).Hide();
                BGMCondis.GetChild(1).Hide();
                BGMCondis.GetChild(3).Hide();
                BGMgrade.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "bai_1");
                BGMicon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "bai");
                break;
            case "2":
                BGMCondis.GetChild(2).Show();
                BGMCondis.GetChild(0).Hide();
                BGMCondis.GetChild(1).Hide();
                BGMCondis.GetChild(3).Hide();
                BGMgrade.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "lv_1");
                BGMicon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "lv");
                break;
            case "3":
                BGMCondis.GetChild(2).Show();
                BGMCondis.GetChild(3).Show();
                BGMCondis.GetChild(0).Hide();
                BGMCondis.GetChild(1).Hide();
                BGMgrade.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "lan_1");
                BGMicon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "lan");
                break;
            case "4":
                BGMCondis.GetChild(1).Show();
                BGMCondis.GetChild(2).Show();
                BGMCondis.GetChild(3).Show();
                BGMCondis.GetChild(0).Hide();
                BGMgrade.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "zi_1");
                BGMicon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "zi");
                break;
            case "5":
                BGMCondis.GetChild(0).Show();
                BGMCondis.GetChild(1).Show();
                BGMCondis.GetChild(2).Show();
                BGMCondis.GetChild(3).Show();
                BGMgrade.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "cheng_1");
                BGMicon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "cheng");
                break;
        }
    }
    /// <summary>
    /// 按键事件
    /// </summary>
    protected override void OnClick(GameObject click)
    {
        // Routes by the clicked GameObject's name, so button names in the prefab must match these
        // cases.
        switch (click.name)
        {
            case "CloseBtn":
                MonoSingleton<WindowManager>.instance.CloseCurrent();
                break;
            case "UseBtn":
                LOGIC_CS_USE_BGM_PROTO usesent = new LOGIC_CS_USE_BGM_PROTO();
                // The used flag changes only when the server reply arrives in NetBackcall.
                usesent.bgm_id = curItem.ID;
                MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.LOGIC_CS_USE_BGM, usesent);
                break;
            case "ComposeBtn":
                // Requires every shown slot to be filled and enough fragments; grades that were
                // not picked are sent as 0.
                if (SatisfyConditions())
                {
                    LOGIC_CS_COMPOSE_BGM_PROTO composend = new LOGIC_CS_COMPOSE_BGM_PROTO();
                    composend.target_star = aimStar;
                    composend.one_star_id = allPieceDic.ContainsKey(1) ? allPieceDic[1] : 0;
                    composend.two_star_id = allPieceDic.ContainsKey(2) ? allPieceDic[2] : 0;
                    composend.three_star_id = allPieceDic.ContainsKey(3) ? allPieceDic[3] : 0;
                    composend.four_star_id1 = allPieceDic.ContainsKey(4) ? allPieceDic[4] : 0;
                    composend.four_star_id2 = allPieceDic.ContainsKey(44) ? allPieceDic[44] : 0;
                    MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.LOGIC_CS_COMPOSE_BGM, composend);
                }
                else Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.NumberLess));
                break;
            case "ShowBtn"://品质选择
                // Toggles the grade picker list open or closed.
                CompTopList.SetActive(!CompTopList.activeSelf);
                break;
            // The S, A, B, C and D buttons select targets 5, 4, 3, 2 and 1. Choosing the current
            // target only closes the list.
            case "BtnTypeS":
                CompTopList.Hide();
                if (aimStar != 5)
                {
                    // Clears the slot selection and filters the compose list to grade 0 before the
                    // slots are rebuilt for the new target.
                    curStar = 0;
                    curPiece = null;
                    InitComposeView(5);
                    RefreshRightType(0);
                    // The header copies the clicked button's label text and colour.
                    CompTopType.text = click.transform.GetComponentInChildren<Text>().text;
                    CompTopType.color = click.transform.GetComponentInChildren<Text>().color;
                    CompLeftIcon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "cheng");
                    CompLeftGrade.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "cheng_1");
                }
                break;
            case "BtnTypeA":
                CompTopList.Hide();
                if (aimStar != 4)
                {
                    curStar = 0;
                    curPiece = null;
                    InitComposeView(4);
                    RefreshRightType(0);
                    CompTopType.text = click.transform.GetComponentInChildren<Text>().text;
                    CompTopType.color = click.transform.GetComponentInChildren<Text>().color;
                    CompLeftIcon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "zi");
                    CompLeftGrade.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "zi_1");
                }
                break;
            case "BtnTypeB":
                CompTopList.Hide();
                if (aimStar != 3)
                {
                    curStar = 0;
                    curPiece = null;
                    InitComposeView(3);
                    RefreshRightType(0);
                    CompTopType.text = click.transform.GetComponentInChildren<Text>().text;
                    CompTopType.color = click.transform.GetComponentInChildren<Text>().color;
                    CompLeftIcon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "lan");
                    CompLeftGrade.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "lan_1");
                }
                break;
            case "BtnTypeC":
                CompTopList.Hide();
                if (aimStar != 2)
                {
                    curStar = 0;
                    curPiece = null;
                    InitComposeView(2);
                    RefreshRightType(0);
                    CompTopType.text = click.transform.GetComponentInChildren<Text>().text;
                    CompTopType.color = click.transform.GetComponentInChildren<Text>().color;
                    CompLeftIcon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "lv");
                    CompLeftGrade.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "lv_1");
                }
                break;
            case "BtnTypeD":
                CompTopList.Hide();
                if (aimStar != 1)
                {
                    curStar = 0;
                    curPiece = null;
                    InitComposeView(1);
                    RefreshRightType(0);
                    CompTopType.text = click.transform.GetComponentInChildren<Text>().text;
                    CompTopType.color = click.transform.GetComponentInChildren<Text>().color;
                    CompLeftIcon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "bai");
                    CompLeftGrade.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", "bai_1");
                }
                break;
        }
    }

    bool SatisfyConditions()
    {
        // With no slot selected, grade 1 passes on fragments alone and every other grade fails.
        if (curPiece == null)
        {
            if (aimStar == 1)
            {
                return (int.Parse(MoneyText.text) >= needMoney);
            }
            else return false;
        }
        // curPiece.parent is CompItems. Every shown slot must have its AddBtn hidden, meaning it
        // is filled, and the parsed fragment text must reach needMoney; for example, 40 fragments
        // against 50 fails.
        for (int i = 0; i < curPiece.parent.childCount; i++)
        {
            Transform item = curPiece.parent.GetChild(i);
            if (item.gameObject.activeSelf)
            {
                if (item.Find("AddBtn").gameObject.activeSelf == true || int.Parse(MoneyText.text) < needMoney)
                {
                    return false;
                }
            }
        }
        return true;
    }

    void RefreshRightType(int star)
    {
        // Shows only the rows whose Star equals the given grade and hides the rest.
        for (int i = 0; i < SubBGM.Count; i++)
        {
            if (SubBGM[i].Star != star)
            {
                SubBGM[i].gameObject.Hide();
            }
            else
            {
                SubBGM[i].gameObject.Show();
            }
        }
    }
    /// <summary>
    /// Returns the first slot with the given name, or null if no slot carries it.
    /// </summary>
    Transform GetComposeItem(string name)
    {
        for (int i = 0; i < CompItems.childCount; i++)
        {
            if (CompItems.GetChild(i).name.Equals(name))
            {
                return CompItems.GetChild(i);
            }
        }
        return null;
    }
    /// <summary>
    /// Builds a new list of the SubBGM rows whose Star equals the given grade.
    /// </summary>
    List<BGMItem> GetStarList(int star)
    {
        List<BGMItem> list = new List<BGMItem>();
        for (int i = 0; i < SubBGM.Count; i++)
        {
            if (SubBGM[i].Star == star)
            {
                list.Add(SubBGM[i]);
            }
        }
        return list;
    }
}
