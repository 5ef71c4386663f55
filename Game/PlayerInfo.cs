/*
 * Shows a player's profile screen, either the local user's or another player's chosen by an
 * optional page argument. OnInitSkinDown builds the cloned rows, stars, head icons and toggles,
 * then sends an honour request and, through the mode toggle, a season-data request. NetCallBack
 * turns the honour reply into icons via SetHonour. SetInfoData reads the PlayerInfoData.matchDic
 * entry picked by JudgeKind and fills the name, the season list and the stats, and spawns the hero
 * model once. Season and head choices go through OnBtnClick, which shares m_CurSelectedMatch,
 * m_CurSelectedHead and the m_OutSideTouch overlay with the other handlers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using log4net.Core;
using log4net;

/// <summary>
/// 查看玩家信息页面
/// </summary>

public class PlayerInfo : SceneBase
{
    /// <summary>
    /// Indexed in the same order as m_TitleName, so index 0 is the Info page and index 1 is the
    /// Honour page.
    /// </summary>
    Transform[] m_MidPage;                  //中间界面

    /// <summary>
    /// Overlay returned when the season list is opened; the head and season handlers search under
    /// it for buttons and invoke its Button to close the popup.
    /// </summary>
    GameObject m_OutSideTouch;               //点击覆盖

    /// <summary>
    /// Key into PlayerInfoData.matchDic, set by JudgeKind: 1 or 2 for the local user, 3 or 4 for
    /// another player.
    /// </summary>
    int m_meOrOther;                        //用的数据类型

    /// <summary>
    /// 0 or 1; selects the Mode_ toggle and the season table, and is sent as battle_type + 1.
    /// </summary>
    int m_CurMode;                          //当前模式，保存状态

    int m_Page;                            //页面，默认值为0

    int m_PageCount;                       //界面数量，初始值为2

    /// <summary>
    /// Head ID equals the HeadSel_ suffix plus one, so the default of 3 marks HeadSel_2.
    /// </summary>
    int m_CurSelectedHead;                //当前选择的头像ID

    /// <summary>
    /// Committed head ID; the Cancel path restores m_CurSelectedHead to it and the Sure path copies
    /// the new choice into it.
    /// </summary>
    int m_PreCurSelectedHead;             //确打开头像界面时，更改前的头像ID

    /// <summary>
    /// Season number used as a key into matchInfo; SetInfoData resets it to the season count.
    /// </summary>
    int m_CurSelectedMatch;               //当前选择的赛季ID

    Material m_GrayImg;                   //灰化的材质

    string m_UserId;                      //玩家ID

    string[] m_DesStr;                   //描述文字

    /// <summary>
    /// Index i holds the sprite name for honour ID i + 1 in the honourIcon atlas.
    /// </summary>
    string[] m_HonourStr;            //物品名

    string[] m_TitleName;            //标题界面名

    bool m_IsMe;                    //是否是自己的数据

    /// <summary>
    /// Guards CreateHero so repeated SetInfoData calls spawn only one model.
    /// </summary>
    bool m_IsCreateHero;           //是否生成了英雄

    /// <summary>
    /// Set by a drag on the rotate floor so that releasing after a drag does not play a taunt.
    /// </summary>
    bool m_IsDrag;                 //是否拖拽了屏幕

    PlayerInfoData m_PlayerInfoData;    //数据，玩家头像资料

    /// <summary>
    /// Defaults are set here, before OnInitSkinDown reads them to build the page.
    /// </summary>
    void Awake()
    {
        m_IsDrag = false;
        m_IsCreateHero = false;
        m_IsMe = true;
        m_PageCount = 2;
        m_Page = 0;
        m_CurSelectedHead = 3;                 //设置默认头像
        m_PreCurSelectedHead = 3;
        m_CurSelectedMatch = 1;
        m_CurMode = 0;
        m_PlayerInfoData = null;
        // Shared material used to gray out the share button and any honour icon whose count is
        // zero or missing.
        m_GrayImg = new Material(Shader.Find("UI/Mask Gray"));

        // The page array, m_TitleName and the title toggles all rely on m_PageCount being 2.
        m_MidPage = new Transform[m_PageCount];

        m_TitleName = new[] { "Info", "Honour" };

        m_PlayerInfoData = PlayerInfoData.instance;

        m_HonourStr = new[] { "tufu","shengcun","tuhao","shenmei","wuqi","danainiu" ,"liansha", "zhanshu" };

        // Six labels in the same order as the stat values built in ChangeMode; the six description
        // rows take one label each.
        m_DesStr = new[]
         {
             StringDefine.GameTime,
             StringDefine.HuntNum,
             StringDefine.MostHuntNum,
             StringDefine.MostHuntContinue,
             StringDefine.MostPoint,
             StringDefine.ReceivePaise
         };
    }

    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/UI/Login/PlayerInfo");

        yield return base.OnInitSkin();
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();

        // Registers this instance with the data singleton.
        PlayerInfoData.instance.playerinfo = this;

        //初始化ID
        m_UserId = UserData.instance.dbid;

        // An optional first page argument replaces the local user's ID, so the screen shows
        // someone else.
        if (pageArgs.Length > 0)
        {
            m_UserId = (string)pageArgs[0];
        }

        // m_IsMe decides whether the head picker, the share button and the editable description
        // are set up.
        if (!UserData.instance.dbid.Equals(m_UserId))
        {
            m_IsMe = false;
        }
        //数据接受监听
        int[] tag = new int[] { 6105 };
        // Unregistered in OnDestroyFront, so this handler lives only as long as the screen.
        NetworkManager.instance.RegisterMsgHandler(tag, NetCallBack); 
        //页面初始化
        for (int i = 0; i < m_PageCount; i++)
        {
            // Pages are found by title name, e.g. "MidBg/Info" and "MidBg/Honour".
            m_MidPage[i] = SkinTransform.Find("MidBg/" + m_TitleName[i]);
        }
        //创建ID部分
        Transform _idBtn = m_MidPage[0].Find("InfoBg1/IdBtn");
        _idBtn.Find("Tip/Table/Text").GetComponent<Text>().text = "ID:" + m_UserId;
        // The tip shows the full ID inside an outside-touch overlay, and its button copies
        // m_UserId to the clipboard.
        _idBtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            WindowManager.instance.OutSideTouchPanel(LayerType.InfoLayer, _idBtn, _idBtn.Find("Tip"), new Color(0, 0, 0, 0.5f), (obj) => { });
        });
        _idBtn.Find("Tip/Button").GetComponent<Button>().onClick.AddListener(() =>
        {
            CommonTools.Clipboard(m_UserId);
        });
        //建立玩家描述信息框,根据个数初始化
        Transform _desBg = m_MidPage[0].Find("InfoBg2/Right/Panel/DesBg_0");
        // Five clones plus the template make six rows, one per m_DesStr entry; ChangeMode later
        // refills them by child index.
        for (int i = 1; i < 6; i++)
        {
            Transform _desBgClone = Instantiate(_desBg);
            _desBgClone.name = "DesBg_" + i;
            _desBgClone.transform.SetParent(m_MidPage[0].Find("InfoBg2/Right/Panel"));
            _desBgClone.transform.localPosition = Vector3.zero;
            _desBgClone.transform.localScale = Vector3.one;
            // Odd rows get a transparent background, so rows 0, 2 and 4 keep the template's
            // background and the list appears striped.
            if (i % 2 != 0)
            {
                _desBgClone.GetComponent<Image>().color = new Color(1, 1, 1, 0);
            }
            _desBgClone.Find("Text").GetComponent<Text>().text = m_DesStr[i];
            _desBgClone.Find("Text1").GetComponent<Text>().text = string.Empty;
        }
        _desBg.Find("Text").GetComponent<Text>().text = m_DesStr[0];
        _desBg.Find("Text1").GetComponent<Text>().text = string.Empty;
        //选择排位赛赛季部分
        Transform _matchTime = m_MidPage[0].Find("InfoBg1/MatchTime");
        // With the default season 1 the label reads "s1" followed by StringDefine.MatchTime.
        _matchTime.Find("Text").GetComponent<Text>().text = "s" + m_CurSelectedMatch + StringDefine.MatchTime;
        _matchTime.GetComponent<Button>().onClick.AddListener(() =>
        {
            // Only this path stores the overlay in m_OutSideTouch, which the season and head
            // handlers need before they can update or close anything.
            m_OutSideTouch = WindowManager.instance.OutSideTouchPanel(LayerType.InfoLayer, _matchTime, _matchTime.Find("ScrollList"), new Color(0, 0, 0, 0.5f), (obj) => { });
        });
        //选择模式选项
        Transform _mode = SkinTransform.Find("MidBg/Info/Mode");
        Toggle[] _modeToggle = new Toggle[_mode.childCount];
        for (int i = 0; i < _mode.childCount; i++)
        {
            _modeToggle[i] = _mode.Find("Mode_" + i).GetComponent<Toggle>();
            // Copied into a local because the for-loop variable is shared by all the lambdas; the
            // closure would otherwise see the final i.
            Toggle _t = _modeToggle[i];
            _modeToggle[i].onValueChanged.AddListener((value) =>
            {
                OnToggleClick(_t, value, 2);
            });
            // Every toggle except the current mode is switched off first, so only one starts
            // selected.
            if (i != m_CurMode)
            {
                _modeToggle[i].isOn = false;
            }
        }
        // The handler is invoked directly because setting isOn to a value it already holds does
        // not raise onValueChanged. This call runs JudgeKind and sends the first season-data
        // request.
        _modeToggle[m_CurMode].onValueChanged.Invoke(true);
        _modeToggle[m_CurMode].isOn = true;
        //建立表现等级星星
        Transform _star = m_MidPage[0].Find("InfoBg2/Left/StarGroup/Star_0");
        // Five hidden clones plus the template give six stars; ChangeMode turns on as many as the
        // season's star value.
        for (int i = 1; i < 6; i++)
        {
            Transform _starClone = Instantiate(_star);
            _starClone.SetParent(m_MidPage[0].Find("InfoBg2/Left/StarGroup"));
            _starClone.localPosition = Vector3.zero;
            _starClone.localScale = Vector3.one;
            _starClone.gameObject.SetActive(false);
        }
        if (m_IsMe)
        {
            //头像组
            Transform _headGroup = m_MidPage[0].Find("HeadGroup");
            //点击
            m_MidPage[0].Find("InfoBg1/HeadBg").GetComponent<Button>().onClick.AddListener(() =>
            {

            });
            //头像界面中确认与取消按钮
            Button _sure = _headGroup.Find("Sure").GetComponent<Button>();
            // Sure confirms the head choice and Cancel reverts it; both go through OnBtnClick and
            // close the overlay.
            _sure.onClick.AddListener(() =>
            {
                OnBtnClick(_sure, true);
            });
            Button _cancel = _headGroup.Find("Cancel").GetComponent<Button>();
            _cancel.onClick.AddListener(() =>
            {
                OnBtnClick(_cancel, false);
            });
            //创建头像界面
            Transform _head = _headGroup.Find("ScrollView/Viewport/Content");
            Transform _HeadBtn = _head.Find("HeadSel_0");
            // The template is head ID 1, so it is marked only when that ID is current.
            if (m_CurSelectedHead == 1)
            {
                _HeadBtn.Find("Selected").gameObject.SetActive(true);
            }
            _HeadBtn.GetComponent<Button>().onClick.AddListener(() =>
            {
                OnBtnClick(_HeadBtn.GetComponent<Button>(), true);
            });
            // Twelve clones plus the template give thirteen head buttons, HeadSel_0 to HeadSel_12,
            // all using the same sprite.
            for (int i = 1; i < 13; i++)
            {
                Transform _HeadBtnClone = Instantiate(_HeadBtn);
                _HeadBtnClone.SetParent(_head);
                _HeadBtnClone.localPosition = Vector3.zero;
                _HeadBtnClone.localScale = Vector3.one;
                _HeadBtnClone.name = "HeadSel_" + i;
                _HeadBtnClone.Find("Head").GetComponent<Image>().sprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Hall, "zhujue_1");
                // Clone i stands for head ID i + 1; with the default ID 3 only HeadSel_2 is
                // marked.
                if (m_CurSelectedHead == i + 1)
                {
                    _HeadBtnClone.Find("Selected").gameObject.SetActive(true);
                }
                _HeadBtnClone.GetComponent<Button>().onClick.AddListener(() =>
                {
                    OnBtnClick(_HeadBtnClone.GetComponent<Button>(), true);
                });
            }
            //分享按钮
            m_MidPage[0].Find("InfoBg2/Right/ShareBtn").GetComponent<Image>().material = m_GrayImg;
        }
        else
        {
            // The share button is hidden when the viewed player is not the local user.
            m_MidPage[0].Find("InfoBg2/Right/ShareBtn").gameObject.SetActive(false);
        }
        //当数据初始化的时候，发送数据请求
        WelvoVo.LOGIC_CS_GET_SEAZON_HONOR_PROTO data = new WelvoVo.LOGIC_CS_GET_SEAZON_HONOR_PROTO();
        // long.Parse throws a FormatException unless m_UserId is a decimal number.
        data.target_id = long.Parse(m_UserId);

        NetworkManager.instance.SendMsg((int)Net_Event.LOGIC_CS_GET_SEAZON_HONOR, data);

        SkinTransform.Find("CloseBtn").GetComponent<Button>().onClick.AddListener(() =>
        {
            WindowManager.instance.CloseCurrent();
        });

        // Title toggles are wired last, after the pages have been found.
        InitPage();
    }

    protected override void OnDestroyFront()
    {
        base.OnDestroyFront();
        // Uses the same tag list that was registered in OnInitSkinDown.
        NetworkManager.instance.UnRegisterMessageHandler(new int[] { 6105 });
    }

    /// <summary>
    /// 按照数据设置玩家个人信息
    /// </summary>
    void SetPersonInfo(string name = "??", int lv = 0)
    {
        // The head sprite is always the same atlas image, whatever head ID is selected.
        m_MidPage[0].Find("InfoBg1/HeadBg/Head").GetComponent<Image>().sprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Hall, "zhujue_1");
        m_MidPage[0].Find("InfoBg1/HeadBg/Lv/Text").GetComponent<Text>().text = lv.ToString();

        m_MidPage[0].Find("InfoBg1/NameFloor/Name").GetComponent<Text>().text = name;

        // The sex icon is always hidden.
        m_MidPage[0].Find("InfoBg1/NameFloor/Name/Sex").gameObject.SetActive(false);
    }


    /// <summary>
    /// 按照数据，入返回数据中的次数累加，设置勋章次数
    /// </summary>
    void SetHonour(WelvoVo.LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO _honourInfo)
    {
        // Dictionary.Add throws an ArgumentException if the reply repeats an honor_id.
        Dictionary<int, int> _honours = new Dictionary<int, int>();

        foreach (var item in _honourInfo.honor_data)
        {
            _honours.Add(item.honor_id, item.num);
        }

        Transform _honourPic = m_MidPage[1].Find("HonourBg/Viewport/Content/HonourPic_0");
        for (int i = 0; i < m_HonourStr.Length; i++)
        {
            // Honour IDs are 1-based, so index 2 reads ID 3. An icon counts as earned only when
            // its ID is present with a positive count.
            bool _enough = _honours.ContainsKey(i + 1) && _honours[i + 1] > 0;

            // The template becomes the first icon in place; every later honour is a clone added to
            // the same content.
            if (i == 0)
            {
                Image _img = _honourPic.GetComponent<Image>();
                _img.overrideSprite = ResourceManager.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/honourIcon", m_HonourStr[i]);
                // A missing or zero count shows "X0"; a count of 4 shows "X4".
                _honourPic.Find("Num").GetComponent<Text>().text = _enough ? "X" + _honours[i + 1] : "X" + 0;

                _img.material = _enough ? null : m_GrayImg;
                continue;
            }

            Transform _honourPicClone = Instantiate(_honourPic);
            _honourPicClone.SetParent(m_MidPage[1].Find("HonourBg/Viewport/Content"));
            Image _imgClone = _honourPicClone.GetComponent<Image>();
            _imgClone.overrideSprite = ResourceManager.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/honourIcon", m_HonourStr[i]);

            _honourPicClone.localPosition = Vector3.zero;
            _honourPicClone.localScale = Vector3.one;
            _honourPicClone.name = "HonourPic_" + i;
            _honourPicClone.Find("Num").GetComponent<Text>().text = _enough ? "X" + _honours[i + 1] : "X" + 0;
            // This honour shows its count in the Text child instead of Num, in white when earned
            // and gray when not.
            if (m_HonourStr[i].Equals("liansha"))
            {
                _honourPicClone.Find("Num").GetComponent<Text>().text = string.Empty;
                _honourPicClone.Find("Text").GetComponent<Text>().text = _enough ? _honours[i + 1] + string.Empty : "0";
                _honourPicClone.Find("Text").GetComponent<Text>().color = _enough ? Color.white : new Color(118f / 255f, 118f / 255f, 118f / 255f);
            }
            _imgClone.material = _enough ? null : m_GrayImg;
        }
    }

    /// <summary>
    /// 增加Toggle初始化
    /// </summary>
    void InitPage()
    {
        Transform _titleBtn = SkinTransform.Find("MidBg/Left");
        // The toggles are wired only when the title bar has exactly one child per page; otherwise
        // no title toggle is set up.
        if (m_PageCount.Equals(_titleBtn.childCount))
        {
            Toggle[] _titleToggle = new Toggle[m_PageCount];
            for (int i = 0; i < _titleBtn.childCount; i++)
            {
                // Looked up by name, e.g. "InfoBtn" and "HonourBtn".
                _titleToggle[i] = _titleBtn.Find(m_TitleName[i] + "Btn").GetComponent<Toggle>();
                Toggle _t = _titleToggle[i];
                _titleToggle[i].onValueChanged.AddListener((value) =>
                {
                    OnToggleClick(_t, value, 1);
                });
            }
            // Invoked directly for the same reason as the mode toggle: it colors the label and
            // shows page m_Page even if isOn is already true.
            _titleToggle[m_Page].onValueChanged.Invoke(true);
            _titleToggle[m_Page].isOn = true;
        }
        // The Honour title button is hidden whether or not the toggles were wired, so only the
        // Info tab is shown.
        _titleBtn.Find(m_TitleName[1] + "Btn").gameObject.SetActive(false);
    }

    /// <summary>
    /// 设置单个赛季按钮,赛季ID，与当前的选择赛季的赛季ID做对比，设置当前选择的按钮
    /// </summary>
    void SetMatch(Transform tranTemp, int match)
    {
        Text _text = tranTemp.Find("Text").GetComponent<Text>();
        // For season 2 the label is "s2" followed by StringDefine.MatchTime.
        _text.text = "s" + match + StringDefine.MatchTime;
        //设置
        if (m_CurSelectedMatch == match)
        {
            // The current season gets the btn_4 sprite; other seasons keep the template sprite and
            // get the dark blue text that OnBtnClick also uses for deselected buttons.
            tranTemp.GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/button", "btn_4");
        }
        else
        {
            _text.color = new Color(37f / 255f, 55f / 255f, 93f / 255f);
        }
    }

    /// <summary>
    /// 调用的头像界面的方法，
    /// isSel传入状态，用以判断玩家选择确认后，更改头像，否则玩家选择取消，则头像选择不改变
    /// </summary>
    void HeadGroupSel(bool isSel)
    {
        // Nothing happens when the head was not changed after the picker opened.
        if (m_PreCurSelectedHead != m_CurSelectedHead)    //保证玩家切换了头像
        {
            if (!isSel)                                  //不确认切换
            {
                if (m_OutSideTouch != null)
                {
                    // Head ID n is button HeadSel_(n - 1), so this unmarks the pending choice and
                    // the next line finds the committed one to mark again.
                    Transform _BeforeTransform = m_OutSideTouch.transform.Find(("HeadGroup/ScrollView/Viewport/Content/HeadSel_" + (m_CurSelectedHead - 1)));
                    Transform _NowTransform = m_OutSideTouch.transform.Find(("HeadGroup/ScrollView/Viewport/Content/HeadSel_" + (m_PreCurSelectedHead - 1)));
                    if (_BeforeTransform != null)
                    {
                        _BeforeTransform.Find("Selected").gameObject.SetActive(false);
                    }
                    if (_NowTransform != null)
                    {
                        _NowTransform.Find("Selected").gameObject.SetActive(true);
                    }
                }
                m_CurSelectedHead = m_PreCurSelectedHead;   //换原本的头像
            }
            else                                            //确认切换
            {
                m_PreCurSelectedHead = m_CurSelectedHead;
            }
        }
    }

    /// <summary>
    /// 设置排位赛按钮
    /// </summary>
    void SetMatchGroup()
    {
        Transform _matchTime = m_MidPage[0].Find("InfoBg1/MatchTime");
        // matchDic must already hold m_meOrOther, or the indexer throws KeyNotFoundException.
        bool _isNotNull = m_PlayerInfoData.matchDic[m_meOrOther].matchInfo.Count > 0 ? true : false;
        //设置赛季按钮是否激活
        _matchTime.Find("Text").GetComponent<Text>().text = _isNotNull ? "s" + m_CurSelectedMatch + StringDefine.MatchTime : StringDefine.NoMatchTime;
        // With no season data the label shows StringDefine.NoMatchTime and the button is disabled,
        // so the list cannot open.
        _matchTime.GetComponent<Button>().enabled = _isNotNull ? true : false;
        Transform _matchSrc = _matchTime.Find("ScrollList/Viewport/MatchBtn_0");//选择赛季按钮
        Transform _matchContent = _matchTime.Find("ScrollList/Viewport/Content");//赛季按钮组
        //清除已有的赛季按钮
        for (int i = 0; i < _matchContent.childCount; i++)
        {
            // Destroy takes effect at the end of the frame, so childCount does not shrink while
            // this loop runs.
            Destroy(_matchContent.GetChild(i).gameObject);
        }

        //几场就是几个赛季
        for (int i = m_PlayerInfoData.matchDic[m_meOrOther].matchInfo.Count; i > 0; i--)
        {
            Transform _MatchSrcTemp = Instantiate(_matchSrc);
            _MatchSrcTemp.SetParent(_matchContent);
            // The button is named after the season_num in the data, which OnBtnClick parses back
            // out of the name.
            int _num = m_PlayerInfoData.matchDic[m_meOrOther].matchInfo[i].seazon_num;
            _MatchSrcTemp.name = "MatchBtn_" + _num;
            _MatchSrcTemp.localPosition = Vector3.zero;
            _MatchSrcTemp.localScale = Vector3.one;
            _MatchSrcTemp.gameObject.SetActive(true);

            // _MatchSrcTemp is declared inside the loop, so each lambda keeps its own button.
            _MatchSrcTemp.GetComponent<Button>().onClick.AddListener(() =>
            {
                OnBtnClick(_MatchSrcTemp.GetComponent<Button>(), true);
            });
            SetMatch(_MatchSrcTemp, _num);
        }
    }

    /// <summary>
    /// 赛季选择BtnClick
    /// </summary>
    void OnBtnClick(Button btn, bool isVoiceYes)
    {
        // Plays a button sound for every click before anything else.
        SoundDefine.PlayEffectOfButton(isVoiceYes);

        string _btnName = btn.name;         //公用新的名字
        string _name = string.Empty;            //对改变后的名字进行拆分
        // Indexed buttons carry their value in the name: "HeadSel_4" splits into "HeadSel" and
        // "4", and "MatchBtn_3" into "MatchBtn" and "3".
        if (_btnName.Contains("HeadSel_") || _btnName.Contains("MatchBtn_"))
        {
            string[] nameTemp = _btnName.Split('_');
            _btnName = nameTemp[0];
            _name = nameTemp[1];
        }
        switch (_btnName)
        {
            case "Sure":                                    //头像界面的确认
            case "Cancel":
                // Sure commits the head choice and Cancel reverts it; either way the overlay's
                // button is clicked to close the popup.
                HeadGroupSel(_btnName.Equals("Sure"));      //发送打开头像界面时的玩家头像
                m_OutSideTouch.GetComponent<Button>().onClick.Invoke();
                break;
            case "HeadSel":                                 //更改头像选择
                // The suffix plus one is the head ID, so HeadSel_4 stores head ID 5.
                int _HeadSel = int.Parse(_name);//头像ID
                //当点击其他未选择的头像时，上一选择头像取消，保存更改的ID结果
                if (m_OutSideTouch != null)
                {
                    // Finds the previously marked button through the overlay, using the same
                    // ID-to-name offset of one.
                    Transform _BeforeTransform = m_OutSideTouch.transform.Find(("HeadGroup/ScrollView/Viewport/Content/HeadSel_" + (m_CurSelectedHead - 1)));
                    if (_BeforeTransform != null)
                    {
                        _BeforeTransform.Find("Selected").gameObject.SetActive(false);
                    }
                }
                //当前点击选择的ID显示选择
                btn.transform.Find("Selected").gameObject.SetActive(true);
                //保存选择的ID
                m_CurSelectedHead = _HeadSel + 1;
                break;
            case "MatchBtn":                                //点击更改赛季按钮
                int _selectedMatchTime = int.Parse(_name);//赛季ID
                //原来选择的按钮重置贴图与颜色
                if (m_OutSideTouch != null)
                {
                    // The previous season button is returned to the btn_5 sprite and dark text
                    // before the clicked one is highlighted.
                    Transform _BeforeTransform = m_OutSideTouch.transform.Find("ScrollList/Viewport/Content/MatchBtn_" + m_CurSelectedMatch);
                    if (_BeforeTransform != null)
                    {
                        _BeforeTransform.GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/button", "btn_5");

                        _BeforeTransform.Find("Text").GetComponent<Text>().color = new Color(37f / 255f, 55f / 255f, 93f / 255f);
                    }
                    //当前选择
                    btn.transform.GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/button", "btn_4");
                    btn.transform.Find("Text").GetComponent<Text>().color = Color.white;
                    //点击的文字赋给左上角
                    string _matchSeason = btn.transform.Find("Text").GetComponent<Text>().text;
                    //保存选择的ID
                    m_CurSelectedMatch = _selectedMatchTime;
                    //更改界面显示信息
                    if (m_PlayerInfoData.matchDic.ContainsKey(m_meOrOther))
                    {
                        // Refills the stats for the new season from the same matchDic entry.
                        ChangeMode(m_PlayerInfoData.matchDic[m_meOrOther].matchInfo);
                    }
                    // The clicked button's label, e.g. "s2…", is copied onto the closed season
                    // button.
                    m_MidPage[0].Find("InfoBg1/MatchTime/Text").GetComponent<Text>().text = _matchSeason;
                    // The season is switched, and the overlay closed, only when m_OutSideTouch is
                    // set.
                    m_OutSideTouch.GetComponent<Button>().onClick.Invoke();
                }
                break;
        }
    }

    /// <summary>
    /// ToggleClick
    /// 按照传进来的kind进行变换，kind表示使用哪个UI上的Toggle
    /// </summary>
    void OnToggleClick(Toggle toggle, bool value, int kind)
    {
        // Mode and page indexes change only on the toggle that turns on. The call for the toggle
        // turning off still runs the color step below.
        if (value)
        {
            SoundDefine.PlayEffectOfButton(true);

            switch (toggle.name)
            {
                case "InfoBtn":
                    // Only "InfoBtn" changes m_Page. Page m_Page is shown or hidden below with the
                    // toggle's value.
                    m_Page = 0;
                    break;
                case "Mode_0":
                    m_CurMode = 0;
                    break;
                case "Mode_1":
                    m_CurMode = 1;
                    break;
                default:
                    break;
            }
        }

        switch (kind)
        {
            case 1:
                toggle.transform.Find("Background/Label").GetComponent<Text>().color = value ? new Color(137f / 255f, 63f / 255f, 28f / 255f) : new Color(30f / 255f, 58f / 255f, 97f / 255f);

                m_MidPage[m_Page].gameObject.SetActive(value);
                break;
            case 2:
                toggle.transform.Find("Background/Label").GetComponent<Text>().color = value ? new Color(255f / 255f, 255f / 255f, 255f / 255f) : new Color(44f / 255f, 67f / 255f, 119f / 255f);

                // Only the mode toggle that turns on sends a request; battle_type is 1 for mode 0
                // and 2 for mode 1.
                if (value)
                {
                    // JudgeKind has to run before the request so that m_meOrOther matches the new
                    // mode.
                    JudgeKind();
                    //数据请求,排位赛kind为0，竞技赛kind为1
                    WelvoVo.LOGIC_CS_GET_SEAZON_DATA_PROTO data = new WelvoVo.LOGIC_CS_GET_SEAZON_DATA_PROTO();
                    data.target_id = long.Parse(m_UserId);
                    data.battle_type = m_CurMode + 1;

                    NetworkManager.instance.SendMsg((int)Net_Event.LOGIC_CS_GET_SEAZON_DATA, data);
                }
                break;
        }
    }
    /// <summary>
    /// 更改两种模式下的显示
    /// </summary>
    void ChangeMode(Dictionary<int, WelvoVo.SEAZON_DATA_PROTO> _data)
    {
        // Fills the Info page for m_CurSelectedMatch from the season dictionary of the current
        // kind. An empty dictionary hides the rank icons and sets every figure to zero.
        Transform _redRight = m_MidPage[0].Find("InfoBg2/Right");
        Transform _panel = _redRight.Find("Panel");
        Transform _left = m_MidPage[0].Find("InfoBg2/Left");
        Text _lvNam = _left.Find("LvName").GetComponent<Text>();
        _lvNam.text = string.Empty;
        bool _isNotEmpty = _data.Count > 0;
        _left.Find("StagePic").gameObject.SetActive(_isNotEmpty);
        _left.Find("StagePic/StageLv").gameObject.SetActive(_isNotEmpty);
        if (_isNotEmpty)
        {
            //duanwei id
            //通过数据库找到icon
            CSVLine _tempLine = CSVHelper.instance.Get_ID_Data("seazon", _data[m_CurSelectedMatch].grade);
            //玩家竞技模式下
            if (m_CurMode == 1)
                _tempLine = CSVHelper.instance.Get_ID_Data("seazon_mul", _data[m_CurSelectedMatch].grade);
            // Non-empty data must contain m_CurSelectedMatch as a key, or this lookup throws.
            _left.Find("StagePic").GetComponent<Image>().sprite = ResourceManager.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/gradeLV", "duanwei_" + _tempLine["icon"]);
            _left.Find("StagePic/StageLv").GetComponent<Image>().sprite = ResourceManager.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/gradeLV", "duanweidengji_" + _tempLine["lvl"]);
            _lvNam.text = _tempLine["grade"] + string.Empty;
        }
        //默认隐藏
        _left.GetComponent<Text>().enabled = !_isNotEmpty;

        _left.Find("Text1/Score").GetComponent<Text>().text = _isNotEmpty ? "0" : "0";
        _redRight.Find("WinTime/Num").GetComponent<Text>().text = _isNotEmpty ? _data[m_CurSelectedMatch].win_num.ToString() : "0";
        _redRight.Find("KD/Num").GetComponent<Text>().text = (_isNotEmpty ? "0" : "0");
        //星星啊
        Transform _star = _left.Find("StarGroup");
        for (int i = 0; i < _star.childCount; i++)
        {
            if (_isNotEmpty)
            {
                // A star value of 3 turns on stars 0 to 2 and hides the rest.
                _star.GetChild(i).gameObject.SetActive(i < _data[m_CurSelectedMatch].star);
            }
            else
            {
                _star.GetChild(i).gameObject.SetActive(false);
            }
        }

        // Each description row is relabelled from m_DesStr by child index. The six values are in
        // the same order as the labels, so the panel must hold at most six rows.
        for (int i = 0; i < _panel.childCount; i++)
        {
            _panel.GetChild(i).Find("Text").GetComponent<Text>().text = m_DesStr[i];
            if (_isNotEmpty)
            {
                var _Number = new[]
                   {
                    _data[m_CurSelectedMatch].game_num.ToString(),
                    _data[m_CurSelectedMatch].kill_count.ToString(),
                    _data[m_CurSelectedMatch].max_kill.ToString(),
                    _data[m_CurSelectedMatch].continue_kill_num.ToString(),
                    _data[m_CurSelectedMatch].max_point.ToString(),
                    _data[m_CurSelectedMatch].admire_num.ToString()};
                _panel.GetChild(i).Find("Text1").GetComponent<Text>().text = _Number[i];

            }
            else
            {
                _panel.GetChild(i).Find("Text1").GetComponent<Text>().text = "0";
            }
        }
    }

    /// <summary>
    /// Spawns the hero under ShowFloor. The local user gets an editable description that is sent to
    /// the server when editing ends; another player's description is shown read-only. The rotate
    /// floor turns the model on drag and plays a random taunt on a tap.
    /// </summary>
    void CreateHero(int heroModelId, string desc)
    {
        GameObject hero = null;
        hero = EntityManager.instance.CreateModel(EntityType.HERO, heroModelId, 0);
        hero.transform.parent = SkinTransform.Find("ShowFloor");

        if (m_IsMe)
        {
            Transform input = SkinTransform.Find("ShowFloor/Talk/InputField");
            input.gameObject.SetActive(true);
            InputField inputField = input.GetComponent<InputField>();
            inputField.text = desc;
            inputField.onEndEdit.AddListener((a) =>
                {
                    WelvoVo.LOGIC_CS_SET_DESC_PROTO dataTemp = new WelvoVo.LOGIC_CS_SET_DESC_PROTO();
                    dataTemp.desc = inputField.text;
                    NetworkManager.instance.SendMsg((int)Net_Event.LOGIC_CS_SET_DESC, dataTemp);
                });
        }
        else
        {
            Transform _text = SkinTransform.Find("ShowFloor/Talk/Text");
            _text.gameObject.SetActive(true);
            _text.GetComponent<Text>().text = desc;
        }

        // Each press clears the drag flag, so only a press-and-release without a drag counts as a
        // tap.
        EventListener.Get(SkinTransform.Find("ShowFloor/RotateFloor").gameObject).onDown += (obj) =>
        {
            m_IsDrag = false;
        };
        EventListener.Get(SkinTransform.Find("ShowFloor/RotateFloor").gameObject).onDrag += (delta) =>
        {
            // Horizontal drag turns the model about the up axis, against the drag direction.
            hero.transform.Rotate(Vector3.up, -delta.x);
            m_IsDrag = true;
        };
        EventListener.Get(SkinTransform.Find("ShowFloor/RotateFloor").gameObject).onUp += (obj) =>
        {
            if (!m_IsDrag)
            {
                // Random.Range with ints excludes the upper bound, so the index falls in 0 to
                // count - 1. With an empty act list the loop does not run and nothing plays.
                int _actCount = m_PlayerInfoData.matchDic[m_meOrOther].actList.Count;
                var _index = UnityEngine.Random.Range(0, _actCount);
                for (int i = 0; i < _actCount; i++)
                {
                    if (i == _index)
                        hero.GetComponent<Entity>().PlayAni("Taunt" + m_PlayerInfoData.matchDic[m_meOrOther].actList[i]);
                }
            }
        };
        hero.transform.localEulerAngles = new Vector3(0, 0, 0);
        hero.transform.localPosition = new Vector3(-75f, 90f, -150f);
        hero.transform.localScale = new Vector3(800, 800, 800);
        // Overrides the zero angles set above. -150 / Rad2Deg converts -150 degrees to radians, so
        // x is cos(-150°) * -6 ≈ 5.2, y is -150 and z is sin(-150°) * -6 = 3.
        hero.transform.localRotation = Quaternion.Euler(new Vector3(Mathf.Cos(-150 / Mathf.Rad2Deg) * -6, -150, Mathf.Sin(-150 / Mathf.Rad2Deg) * -6));
        m_IsCreateHero = true;
    }

    void JudgeKind()
    {
        // Picks the matchDic key from who is viewed and the mode: the local user gets 1 or 2,
        // another player 3 or 4.
        if (m_UserId.Equals(UserData.instance.dbid))
        {
            m_meOrOther = m_CurMode == 0 ? 1 : 2;
        }
        else
        {
            m_meOrOther = m_CurMode == 0 ? 3 : 4;
        }
    }

    public void SetInfoData()
    {
        // Starts on the last season, taking the season count as its number; with no seasons this
        // is 0.
        m_CurSelectedMatch = m_PlayerInfoData.matchDic[m_meOrOther].matchInfo.Count;
        // Every read here uses the matchDic entry set by the latest JudgeKind call, which the mode
        // toggle runs before sending its request.
        SetPersonInfo(m_PlayerInfoData.matchDic[m_meOrOther].player_name, m_PlayerInfoData.matchDic[m_meOrOther].level);
        ChangeMode(m_PlayerInfoData.matchDic[m_meOrOther].matchInfo);
        // SetMatchGroup runs after m_CurSelectedMatch is reset, so the newest season button is
        // highlighted.
        SetMatchGroup();

        // Only the first call creates the model and its description; later calls only refresh the
        // texts and lists.
        if (!m_IsCreateHero)
        {
            CreateHero(m_PlayerInfoData.matchDic[m_meOrOther].modelId, m_PlayerInfoData.matchDic[m_meOrOther].desc);
        }
    }

    //数据接收监听
    private void NetCallBack(int nMessageID, byte[] pBuffer, int nSize)
    {
        // Only the honour reply is handled; any other ID is ignored.
        switch (nMessageID)
        {
            case (int)Net_Event.LOGIC_SC_GET_SEAZON_HONOR_RET:
                var _honourInfo = ProtobufHelper.ToProtoBuf<WelvoVo.LOGIC_SC_GET_SEAZON_HONOR_RET_PROTO>(pBuffer, nSize);
                SetHonour(_honourInfo);
                break;
        }
    }
}
