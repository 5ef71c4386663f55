/*
 * Settings screen that binds quality toggles, volume sliders and several option buttons to the
 * shared SettingData. Each change is written locally. The whole setting dictionary is sent to the
 * server when the screen closes, the account switches or the game exits. OnInitSkinDown wires the
 * listeners, calls OnClick once per option button to draw its label from stored values, then sets
 * toggle and slider states. m_IsInitOver stays false until the end, so those setup steps write
 * nothing. The pop-up list built by CreateToggleScroll sends choices back through myClick.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelvoVo;

/// <summary>
/// 设置模块
/// </summary>
public class SettingLayer : SceneBase
{
    private const int MSG_CS_UPDATE_SETTING = 5300;

    /// <summary>
    /// Gate for all writes. It is false during setup, so listeners fired by setting isOn or value,
    /// and the initial OnClick calls, only refresh the display.
    /// </summary>
    bool m_IsInitOver;
    SettingData m_settingdata;

    Transform m_scrollList;
    Transform m_operator;
    Transform m_skillToggleGroup;
    Toggle m_toggle4;
    Toggle m_toggle5;
    Button m_skillDirectBtn;
    Button m_FixMoveBtn;
    GameObject m_OutSideTouch;
    /// <summary>
    /// Labels for the skill button, indexed to match myClick: 0 means AUTO_AIM_TYPE above 0, and 1
    /// means AUTO_AIM_TYPE 0.
    /// </summary>
    string[] m_sGroup;

    void Awake()
    {
        m_IsInitOver = false;
        m_settingdata = MonoSingleton<DataManager>.instance.m_settingdata;
        m_sGroup = new string[] { StringDefine.Intelligent, StringDefine.Round };
    }

    void Update()
    {

    }

    #region 初始化
    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/UI/Login/SettingLayer");
        titleName = StringDefine.Title_Set;
        isShowMoney = true;
        yield return base.OnInitSkin();
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();

        Toggle _toggle1 = SkinTransform.Find("Quality/Low").GetComponent<Toggle>();
        _toggle1.onValueChanged.AddListener((bool value) => { OnToggleClick(_toggle1, value); });
        Toggle _toggle2 = SkinTransform.Find("Quality/Normal").GetComponent<Toggle>();
        _toggle2.onValueChanged.AddListener((bool value) => { OnToggleClick(_toggle2, value); });
        Toggle _toggle3 = SkinTransform.Find("Quality/High").GetComponent<Toggle>();
        _toggle3.onValueChanged.AddListener((bool value) => { OnToggleClick(_toggle3, value); });

        Slider _MusicSlider = SkinTransform.Find("Voice/Music/MusicSlider").GetComponent<Slider>();
        _MusicSlider.onValueChanged.AddListener((float value) => { OnSliderValue(_MusicSlider, value); });
        Slider _EffectSlider = SkinTransform.Find("Voice/Effect/EffectSlider").GetComponent<Slider>();
        _EffectSlider.onValueChanged.AddListener((float value) => { OnSliderValue(_EffectSlider, value); });

        m_operator = SkinTransform.Find("Operator");
        m_FixMoveBtn = m_operator.Find("TeleRod/FixMoveBtn").GetComponent<Button>();
        Button m_teamInviteBtn = m_operator.Find("TeamInvite/TeamInviteBtn").GetComponent<Button>();
        m_skillDirectBtn = m_operator.Find("SkillDirect/SkillDirectBtn").GetComponent<Button>();
        Button voiceSwitchBtn = SkinTransform.Find("Voice/VoiceSwitch/VoiceSwitchBtn").GetComponent<Button>();

        // The aim-type toggles sit under the skill button and are only shown while AUTO_AIM_TYPE
        // is above 0.
        m_skillToggleGroup = m_skillDirectBtn.transform.Find("SkillToggle");
        m_toggle4 = m_skillToggleGroup.Find("Direct1").GetComponent<Toggle>();
        m_toggle4.onValueChanged.AddListener((bool value) => { OnToggleClick(m_toggle4, value); });
        m_toggle5 = m_skillToggleGroup.Find("Direct2").GetComponent<Toggle>();
        m_toggle5.onValueChanged.AddListener((bool value) => { OnToggleClick(m_toggle5, value); });

        // With m_IsInitOver still false, these calls skip the toggling and list creation, and only
        // set each button's label and state from stored settings.
        OnClick(m_FixMoveBtn.gameObject);
        OnClick(m_teamInviteBtn.gameObject);
        OnClick(m_skillDirectBtn.gameObject);
        OnClick(voiceSwitchBtn.gameObject);

        //赋值
        _toggle1.isOn = 0 == m_settingdata.GetVal(SettingProp.QUALITY_LEVEL);
        // Quality is stored as 0/1/2 for Low/Normal/High. Aim type is stored as 1/2 for
        // Direct1/Direct2, with 0 meaning neither.
        _toggle2.isOn = 1 == m_settingdata.GetVal(SettingProp.QUALITY_LEVEL);
        _toggle3.isOn = 2 == m_settingdata.GetVal(SettingProp.QUALITY_LEVEL);
        m_toggle4.isOn = 1 == m_settingdata.GetVal(SettingProp.AUTO_AIM_TYPE);
        m_toggle5.isOn = 2 == m_settingdata.GetVal(SettingProp.AUTO_AIM_TYPE);
        // Volumes are stored as 0 to 100 and shown on sliders as 0 to 1. For example, 75 becomes
        // 0.75.
        _MusicSlider.value = m_settingdata.GetVal(SettingProp.MUSIC_VOICE) / 100f;
        _EffectSlider.value = m_settingdata.GetVal(SettingProp.EFFECT_VOICE) / 100f;
        m_scrollList = SkinTransform.Find("ScrollList");
        // Set last, so the listener calls triggered by the assignments above do not write back or
        // play sounds.
        m_IsInitOver = true;
    }

    #region toggle/slider滑动条的监听事件
    /// <summary>
    /// Sliders are identified by GameObject name. The value is scaled back to 0 to 100 and floored,
    /// so 0.756 becomes 75.
    /// </summary>
    private void OnSliderValue(Slider slider, float value)
    {
        string sName = slider.name;
        if (m_IsInitOver)
        {
            switch (sName)
            {
                case "MusicSlider":
                    m_settingdata.SetVal(SettingProp.MUSIC_VOICE, Mathf.FloorToInt(value * 100));
                    break;
                case "EffectSlider":
                    m_settingdata.SetVal(SettingProp.EFFECT_VOICE, Mathf.FloorToInt(value * 100));
                    break;
                default: break;
            }
        }
    }

    private void OnToggleClick(Toggle toggle, bool value)
    {
        // Only a toggle turning on writes a value. In a group, the toggle switching off reports
        // false and is ignored, so each change is saved once.
        if (m_IsInitOver && value == true)
        {
            SoundDefine.PlayEffectOfButton(true);
            string sName = toggle.name;
            switch (sName)
            {
                case "Low":
                    m_settingdata.SetVal(SettingProp.QUALITY_LEVEL, 0);
                    break;
                case "Normal":
                    m_settingdata.SetVal(SettingProp.QUALITY_LEVEL, 1);
                    break;
                case "High":
                    m_settingdata.SetVal(SettingProp.QUALITY_LEVEL, 2);
                    break;
                case "Direct1":
                    m_settingdata.SetVal(SettingProp.AUTO_AIM_TYPE, 1);
                    break;
                case "Direct2":
                    m_settingdata.SetVal(SettingProp.AUTO_AIM_TYPE, 2);
                    break;
                default: break;
            }
        }
    }
    #endregion
    #endregion

    protected override void OnClick(GameObject click)
    {
        base.OnClick(click);
        string sName = click.name;
        switch (sName)
        {
            // The service button currently has no action here.
            case "CallServer":  //联系客服
                break;
            case "ChangeAccount":  //切换账号
                SoundDefine.PlayEffectOfButton(false);
                // Settings are sent before the account switch or quit, so local changes reach the
                // server first.
                SendSettingToServer();
                MonoSingleton<SDKManager>.instance.SwitchAcount();
                break;
            case "ExitGame":    //退出游戏
                SoundDefine.PlayEffectOfButton(false);
                SendSettingToServer();
                MonoSingleton<WindowManager>.instance.CloseCurrent();
                MonoSingleton<SDKManager>.instance.OnQuit();
                Application.Quit();
                break;
            case "FixMoveBtn":  //固定移动摇杆                 
                SoundDefine.PlayEffectOfButton(true);
                string[] fixMoveGroup = new string[] { StringDefine.Move, StringDefine.Fix };
                // After setup, a click opens the Move/Fix pop-up list. The label is refreshed
                // either way: 0 shows Move, any other value shows Fix.
                if (m_IsInitOver)
                {
                    CreateToggleScroll("FixMove_", SettingProp.IS_FIX_TELEROD, click, fixMoveGroup);
                }

                Text fixMoveText = click.transform.Find("Text").GetComponent<Text>();
                fixMoveText.text = m_settingdata.GetVal(SettingProp.IS_FIX_TELEROD) == 0 ? fixMoveGroup[0] : fixMoveGroup[1];
                break;
            case "SkillDirectBtn": //选项格式                
                SoundDefine.PlayEffectOfButton(true);
                string[] skillGroup = new string[] { StringDefine.IntelligentCast, StringDefine.RoundCast };
                if (m_IsInitOver)
                {
                    CreateToggleScroll("Skill_", SettingProp.AUTO_AIM_TYPE, click, skillGroup);
                }

                // Any positive AUTO_AIM_TYPE counts as intelligent casting. The label comes from
                // m_sGroup, not skillGroup, matching what myClick writes.
                bool _isOpen = m_settingdata.GetVal(SettingProp.AUTO_AIM_TYPE) > 0;
                Text skillText = click.transform.Find("Text").GetComponent<Text>();
                skillText.text = _isOpen ? m_sGroup[0] : m_sGroup[1];                
                m_skillToggleGroup.gameObject.SetActive(_isOpen);
                break;
            case "TeamInviteBtn": //自动开启格式                
                SoundDefine.PlayEffectOfButton(true);
                if (m_IsInitOver)
                {
                    // Flips the flag: 1 becomes 0, and any other value becomes 1. The same rule is
                    // used for mute below.
                    int _state = m_settingdata.GetVal(SettingProp.IS_AUTO_TEAM_INVITED) == 1 ? 0 : 1;
                    m_settingdata.SetVal(SettingProp.IS_AUTO_TEAM_INVITED, _state);
                }

                string _teamText = StringDefine.Open;
                if (m_settingdata.GetVal(SettingProp.IS_AUTO_TEAM_INVITED) == 0)
                {
                    _teamText = StringDefine.Close;
                }
                Text teamInviteBtnText = click.transform.Find("Text").GetComponent<Text>();
                teamInviteBtnText.text = _teamText;
                break;
            case "VoiceSwitchBtn": //静音
                SoundDefine.PlayEffectOfButton(true);
                if (m_IsInitOver)
                {
                    int _state = m_settingdata.GetVal(SettingProp.IS_MUTE_OPEN) == 1 ? 0 : 1;
                    m_settingdata.SetVal(SettingProp.IS_MUTE_OPEN, _state);
                }
                // Same colour at full and at low alpha. The active side's text is drawn opaque and
                // the other side's text faded.
                Color32 c1 = new Color32(132, 54, 18, 255);
                Color32 c2 = new Color32(132, 54, 18, 20);
                bool _isMuteTrue = m_settingdata.GetVal(SettingProp.IS_MUTE_OPEN) == 1;
                // Slides the knob left when muted and right when not, over 0.1 seconds.
                int moveX = _isMuteTrue ? -40 : 40;
                click.transform.Find("Btn").DOLocalMoveX(moveX, 0.1f).SetEase(Ease.OutQuint);
                click.transform.Find("Text").GetComponent<Text>().color = _isMuteTrue == true ? c1 : c2;
                click.transform.Find("Text1").GetComponent<Text>().color = _isMuteTrue == false ? c1 : c2;
                break;
            case "CloseBtn":    //关闭
                SoundDefine.PlayEffectOfButton(false);
                SendSettingToServer();
                MonoSingleton<WindowManager>.instance.CloseCurrent();
                break;
            default: break;
        }
    }

    #region 点击格式、自动开启后弹出的滚动列表   
    private void CreateToggleScroll(string btnName, SettingProp kind, GameObject parentBtn, string[] sGroup)
    {
        // The arrow is reset while the list is open, and flipped to 180 degrees when the
        // outside-touch callback fires.
        parentBtn.transform.Find("Arrow").localRotation = Quaternion.Euler(Vector3.zero);
        Transform content = m_scrollList.Find("Viewport/Content");
        Transform btn_0 = m_scrollList.Find("Viewport/Btn_0");
        // Old entries are destroyed before new ones are added. Unity defers Destroy to the end of
        // the frame, so they are removed after this method returns.
        for (int i = 0; i < content.childCount; i++)
        {
            Destroy(content.GetChild(i).gameObject);
        }

        for (int i = 0; i < sGroup.Length ; i++)
        {
            Transform temp = Instantiate(btn_0);
            // Names take the form prefix plus index, such as "Skill_1". myClick splits this on '_'
            // to find the chosen option.
            temp.name = btnName + i;
            temp.Find("Text").GetComponent<Text>().text = sGroup[i];
            temp.SetParent(content);
            temp.localPosition = Vector3.zero;
            temp.localScale = Vector3.one;
            temp.gameObject.SetActive(true);
            // temp is declared inside the loop, so each listener captures its own button.
            temp.GetComponent<Button>().onClick.AddListener(() => { myClick(temp.gameObject, sGroup); });
        }

        m_scrollList.gameObject.SetActive(true);
        // The list is placed at the button that opened it.
        m_scrollList.position = parentBtn.transform.position;
        // Keeps the returned outside-touch object so that myClick can close the list by invoking
        // its button.
        m_OutSideTouch = MonoSingleton<WindowManager>.instance.OutSideTouchPanel(LayerType.InfoLayer, SkinTransform, m_scrollList, new Color32(0, 0, 0, 0),(obj)=> {
            parentBtn.transform.Find("Arrow").localRotation = Quaternion.Euler(new Vector3(180f, 0f, 0f));
        });
    }

    private void myClick(GameObject btn, string[] sGroup)
    {
        string btnName = btn.name;
        string index = string.Empty;
        // Only names carrying one of the two list prefixes are split. Any other name falls through
        // to the default case and does nothing.
        if (btnName.Contains("Skill_") || btnName.Contains("FixMove_"))
        {
            string[] temp = btnName.Split('_');
            btnName = temp[0];
            index = temp[1];
        }
        switch (btnName)
        {
            case "Skill":
                int _intelligentIndex = int.Parse(index);
                m_skillDirectBtn.transform.Find("Text").GetComponent<Text>().text = m_sGroup[_intelligentIndex];
                // Index 1 (round cast) stores 0 and hides the aim toggles. Index 0 keeps any
                // existing 1 or 2, or sets 1 if it was 0.
                if (_intelligentIndex == 1)
                {
                    m_settingdata.SetVal(SettingProp.AUTO_AIM_TYPE, 0);
                }
                else
                {
                    if (m_settingdata.GetVal(SettingProp.AUTO_AIM_TYPE) == 0)
                    {
                        // Invoking the listeners directly runs OnToggleClick while m_IsInitOver is
                        // true. Direct1 therefore writes 1 and plays a sound, and the false call
                        // on Direct2 is ignored.
                        m_toggle4.onValueChanged.Invoke(true);
                        m_toggle4.isOn = true;
                        m_toggle5.onValueChanged.Invoke(false);
                        m_toggle5.isOn = false;
                        m_settingdata.SetVal(SettingProp.AUTO_AIM_TYPE, 1);
                    }
                }
                m_skillToggleGroup.gameObject.SetActive(_intelligentIndex != 1);
                // Closes the list by simulating a click on the outside-touch panel, the same path
                // as tapping outside it.
                m_OutSideTouch.GetComponent<Button>().onClick.Invoke();
                break;
            case "FixMove":
                int _FixMoveIndex = int.Parse(index);
                m_FixMoveBtn.transform.Find("Text").GetComponent<Text>().text = sGroup[_FixMoveIndex];
                // The index is stored directly, so 0 is Move and 1 is Fix, matching the label rule
                // used in OnClick.
                m_settingdata.SetVal(SettingProp.IS_FIX_TELEROD, _FixMoveIndex);
                m_OutSideTouch.GetComponent<Button>().onClick.Invoke();
                break;
            default: break;
        }
    }
    #endregion

    /// <summary>
    /// 打开／关闭设置界面时向服务器发消息，来保存设置到服务器数据库中
    /// </summary>
    private void SendSettingToServer()
    {
        LOGIC_CS_UPDATE_SETTING_PROTO msg = new LOGIC_CS_UPDATE_SETTING_PROTO();
        // The whole setting dictionary is serialized to JSON and sent in one message, not only the
        // changed values.
        msg.setData = CommonTools.ObjectToJson(m_settingdata.m_dic);
        MonoSingleton<NetworkManager>.instance.SendMsg(MSG_CS_UPDATE_SETTING, msg);
    }
}
