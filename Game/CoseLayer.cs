/*
 * Runs the chat panel. Awake subscribes UpdateCoseShow to Cose_Message broadcasts. Start builds
 * the input bar, emoji buttons, message view and player card, then registers the layer with
 * CoseMessageData. Choosing a tab sets m_CurrentPage, and SetCoseData clears the view and
 * re-broadcasts that page's stored messages. Each broadcast message reaches UpdateCoseShow, which
 * draws it through CoseInfoData.ShowCose, threading m_ViewHights and m_Cha by ref between calls.
 * While a replay runs, isCoseReadOver is false so CoseMessageData.AddData holds back live
 * messages, and Close/Open move the panel off and on screen instead of deactivating it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelvoVo;
using DG.Tweening;
using UnityEngine.Events;

public class CoseLayer : MonoBehaviour
{
    private InputField m_InputField;
    private Toggle[] m_Toggles;
    private Transform m_CosePages;
    private CoseInfoData m_CoseInfoDatas;
    private Transform m_PanelTexts;
    private Transform m_CoseContents;
    private ScrollRect m_CoseScrollRect;
    private Transform m_FacePanel;//表情窗
    private Transform m_PlayerInfo;
    /// <summary>
    /// Running content height that ShowCose updates by ref on every drawn message; SetCoseData
    /// resets it to 0 and Close reads its sign.
    /// </summary>
    private float m_ViewHights = 0.0f;
    private Button m_BackBtns;
    private int m_PageCount = 4;
    private float m_Cha = 0.0f;
    /// <summary>
    /// Passed to every ShowCose call as the base size of one message entry.
    /// </summary>
    private Vector2 m_CoseContentBaseSize = new Vector2(355, 43);
    /// <summary>
    /// Emoji text keyed by the emoji button index 1..mCount, filled from CoseInfoData.GetEmojiInfo
    /// in Start.
    /// </summary>
    private Dictionary<int, string> m_FaceDic = new Dictionary<int, string>();
    /// <summary>
    /// Set to false only while SetCoseData replays stored messages; CoseMessageData.AddData checks
    /// it before broadcasting a live message.
    /// </summary>
    public bool isCoseReadOver;

    /// <summary>
    /// Holds an EnumMessageType value; AddData compares it with each new message's chat type, and
    /// Send uses it as chat_type.
    /// </summary>
    public int m_CurrentPage;

    void Awake()
    {
        m_CurrentPage = (int)EnumMessageType.ALL_SERVER;
        // Start fills this from the first m_PageCount children of BtnGroup, so that group needs at
        // least four children.
        m_Toggles = new Toggle[m_PageCount];
        isCoseReadOver = true;
        // Zero offsets stretch the panel over its parent, the same state Open restores.
        transform.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);
        transform.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
        // Subscribed here, before Start replays the first tab, so the replayed broadcasts in
        // SetCoseData have a receiver.
        BrodcastManager.instance.RegedistEventCallBack(BroadCastIDEnum.Cose_Message, UpdateCoseShow);
    }

    void Start ()
    {
        var operatorFloor = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/UI/Cose/OperatorFloor", false, transform.Find("CoseBg")).transform;
        operatorFloor.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);
        operatorFloor.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
        operatorFloor.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 50);
        operatorFloor.localScale = new Vector3(0.95f, 1, 1);
        operatorFloor.name = "OperatorFloor";
        var btns = transform.Find("CoseBg/Left/BtnGroup");


        // The close button passes false, which OnClick hands on to SoundDefine.PlayEffectOfButton;
        // the other buttons use the default true.
        Button _closeBtn = transform.Find("CoseBg/Close").GetComponent<Button>();
        // OnClick dispatches on the GameObject name, so these object names must match its case
        // labels.
        _closeBtn.onClick.AddListener(() => {
            OnClick(_closeBtn.gameObject, false);
        });

        Button _speakBtn = operatorFloor.Find("Speak").GetComponent<Button>();
        _speakBtn.onClick.AddListener(() => {
            OnClick(_speakBtn.gameObject);
        });

        Button _faceBtn = operatorFloor.Find("Face").GetComponent<Button>();
        _faceBtn.onClick.AddListener(() => {
            OnClick(_faceBtn.gameObject);
        });

        Button _sendBtn = operatorFloor.Find("Send").GetComponent<Button>();
        _sendBtn.onClick.AddListener(() => {
            OnClick(_sendBtn.gameObject);
        });

        m_InputField = operatorFloor.Find("InputField").GetComponent<InputField>();
        m_FacePanel = operatorFloor.transform.Find("Face/Floor");
        Button _faceCopyBtn = m_FacePanel.Find("FacePanel/Btn").GetComponent<Button>();

        // Emoji buttons are numbered from 1 to this count, and each number serves as both the
        // sprite name and the m_FaceDic key.
        int mCount = ResourceManager.instance.m_atlasToos.AtlasTexCount( "Image/Atlas/emoji_pic" );

        for (int i = 1; i <= mCount; i++)
        {
            // Each clone is activated, named after its index and given the sprite of the same
            // name, e.g. index 3 becomes button "3" showing sprite "3".
            Button _btn = Instantiate(_faceCopyBtn).GetComponent<Button>();
            _btn.name = i.ToString();
            _btn.gameObject.SetActive(true);
            _btn.transform.SetParent(m_FacePanel.Find("FacePanel"));
            _btn.transform.localPosition = Vector3.zero;
            _btn.transform.localScale = Vector3.one;
            _btn.GetComponent<Image>().sprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/emoji_pic", i + string.Empty);
            _btn.onClick.AddListener(()=> {
                OnFaceClick(_btn);
            });
        }

        // Passes kind 2, for which OnToggleClick's switch has no case, so a change here only
        // reaches the sound played when the value is false.
        Toggle _toggle = transform.Find("CoseBg/Ceil/IsAutoVoice").GetComponent<Toggle>();
        _toggle.onValueChanged.AddListener((value)=> {
            OnToggleClick(_toggle, value, 2);
        });
        
        m_CosePages = transform.Find("CoseBg/Middle");
        Transform parent = m_CosePages;
        
        GameObject _coseShowLayerPrefab = Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/UI/Cose/CoseShowLayer"));
        if (_coseShowLayerPrefab)
        {
            _coseShowLayerPrefab.transform.SetParent(parent);
            _coseShowLayerPrefab.transform.localScale = Vector3.one;
            _coseShowLayerPrefab.transform.localPosition = Vector3.zero;
            RectTransform rectTransform = _coseShowLayerPrefab.transform.GetComponent<RectTransform>();
            // Zero size and offsets stretch the message view to fill the Middle area.
            rectTransform.sizeDelta = Vector2.zero;
            rectTransform.offsetMax = new Vector2(0, 0);
            rectTransform.offsetMin = new Vector2(0, 0);

            // The data component, scroll view, content, text template and back button are assigned
            // only inside this branch; SetCoseData does nothing while m_CoseInfoDatas or
            // m_CoseContents is null.
            if (!_coseShowLayerPrefab.GetComponent<CoseInfoData>())
            {
                m_CoseInfoDatas = _coseShowLayerPrefab.AddComponent<CoseInfoData>();
                if (m_CoseInfoDatas)
                {
                    m_CoseScrollRect = _coseShowLayerPrefab.transform.Find("Scroll View").GetComponent<ScrollRect>();
                    m_CoseContents = _coseShowLayerPrefab.transform.Find("Scroll View/Viewport/Content");
                    m_PanelTexts = _coseShowLayerPrefab.transform.Find("Scroll View/Viewport/Content/InlineText");
                    // The view starts on ALL_SERVER, the same page Awake selects.
                    m_CoseInfoDatas.Init(m_CoseContents, m_PanelTexts, "Prefabs/UI/Cose/CoseContent", 30, (int)EnumMessageType.ALL_SERVER);
                    m_FaceDic = m_CoseInfoDatas.GetEmojiInfo();

                    Button _backBtn = m_CoseScrollRect.transform.Find("Viewport/Back").GetComponent<Button>();
                    if (_backBtn)
                    {
                        // The back button starts hidden, and its "Back" case in OnClick does
                        // nothing.
                        _backBtn.gameObject.SetActive(false);
                        _backBtn.onClick.AddListener(() => {
                            OnClick(_backBtn.gameObject);
                        });
                        m_BackBtns = _backBtn;
                    }
                }
            }
        }

        m_PlayerInfo = Instantiate(ResourceManager.instance.Load<GameObject>("Prefabs/UI/Cose/PlayerPanel")).transform;
        if (m_PlayerInfo)
        {
            m_PlayerInfo.SetParent( transform.Find( "CoseBg" ) );
            m_PlayerInfo.name = "PlayerPanel";
            m_PlayerInfo.localScale = Vector3.one;
            m_PlayerInfo.localPosition = Vector3.zero;
            // The card is parked at x 600 and hidden until a head click opens it through
            // OutSideTouchPanel.
            m_PlayerInfo.GetComponent<RectTransform>().anchoredPosition = new Vector2(600, 0);
            m_PlayerInfo.gameObject.SetActive(false);
        }

        for (int i = 0; i < m_PageCount; i++)
        {
            // Only the AllServer and Neighborhood tabs are shown, though all four get a listener.
            m_Toggles[i] = btns.GetChild(i).GetComponent<Toggle>();
            var _name = m_Toggles[i].transform.name;
            m_Toggles[i].gameObject.SetActive(_name.Equals("AllServer") || _name.Equals("Neighborhood"));
            // Copied into a local so each listener captures its own toggle; capturing m_Toggles[i]
            // would read index 4, the loop's final value, and fail.
            Toggle toggle = m_Toggles[i];
            m_Toggles[i].onValueChanged.AddListener((value) => {
                OnToggleClick(toggle, value);
            });
        }
        // Called directly so the first tab's stored messages are loaded at once.
        OnToggleClick(m_Toggles[0], true);
        // From here on, AddData can forward live messages to this layer.
        CoseMessageData.instance._coseLayer = this;
    }

    void OnFaceClick(Button btn)
    {
        // The button name is its emoji index, so button "3" appends m_FaceDic[3] to the input
        // text; the dictionary needs every index up to mCount.
        int num = int.Parse(btn.name);
        m_InputField.text += m_FaceDic[num];
    }

    /// <summary>
    /// Both the tab turned off and the tab turned on call this, and each sets m_CurrentPage and
    /// reloads, so the page and list come from whichever call runs last.
    /// </summary>
    void OnToggleClick(Toggle _toggle, bool value, int kind = 1)
    {
        if (!value)
        {
            // The sound plays only for the toggle turned off, so one tab switch plays it once.
            SoundDefine.PlayEffectOfButton(true);
        }
        // Text colour for unselected tabs; the selected tab's text is white.
        var color = new Color(36f / 255f, 61f / 255f, 102f / 255f, 1);
        if (_toggle)
        {
            switch (kind)
            {
                case 1:
                    Text text = _toggle.transform.Find("Text").GetComponent<Text>();
                    switch (_toggle.name)
                    {
                        case "AllServer":
                            m_CurrentPage = (int)EnumMessageType.ALL_SERVER;
                            break;
                        case "Family":
                            m_CurrentPage = (int)EnumMessageType.FAMILY;
                            break;
                        case "MakeTeam":
                            m_CurrentPage = (int)EnumMessageType.WORLD_RAID_GROUP;
                            break;
                        case "Neighborhood":
                            m_CurrentPage = (int)EnumMessageType.NEIGHBOUR;
                            break;
                    }
                    if (value)
                    {
                        text.color = Color.white;
                    }
                    else
                    {
                        text.color = color;
                    }
                    SetCoseData();
                    break;
            }
        }
    }

    /// <summary>
    /// Shifting both offsets left by the screen width moves the panel out of view while it stays
    /// active and keeps receiving broadcasts.
    /// </summary>
    public void Close()
    {
        transform.GetComponent<RectTransform>().offsetMin = new Vector2(-MainManager.currentScreenResolution.x, 0);
        transform.GetComponent<RectTransform>().offsetMax = new Vector2(-MainManager.currentScreenResolution.x, 0);
        // When the stored height is negative, the content y is set to its magnitude minus the
        // scroll view height, e.g. -900 with a 400 view gives 500.
        if (m_ViewHights < 0 && m_CoseScrollRect != null) {
                m_CoseContents.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, Mathf.Abs(m_ViewHights) - m_CoseScrollRect.gameObject.GetComponent<RectTransform>().sizeDelta.y);
        }
    }

    /// <summary>
    /// Reverses Close by putting the offsets back to zero.
    /// </summary>
    public void Open()
    {
        transform.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
        transform.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);    
    }

    void SetPlayerPanel()
    {
        // Used as the player card's close callback.
        m_PlayerInfo.gameObject.SetActive(false);
    }

    void SetCoseData()
    {
        if (m_CoseInfoDatas && m_CoseContents)
        {
            // While this is false, AddData does not broadcast new messages to the layer.
            isCoseReadOver = false;
            // Old entries are cleared and the position, size and height counter are reset so the
            // replay builds from an empty view.
            m_CoseInfoDatas.ClearAllCoseInfo();
            m_CoseContents.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            m_CoseContents.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
            m_ViewHights = 0.0f;
            // This is null when no message of this type has been stored yet, and then the view
            // stays empty.
            List<StructCoseMessage> structs = CoseMessageData.instance.GetChatData(m_CurrentPage);
            if (structs != null && structs.Count > 0)
            {
                // Each copy carries icon, target_id and chatType, so the filter in UpdateCoseShow
                // applies to replayed lines and a head click on one opens a card with the
                // stored icon and target.
                for (int i = 0; i < structs.Count;i++) {
                    StructCoseMessage s = new StructCoseMessage();
                    s.name = structs[i].name;
                    s.level = structs[i].level;
                    s.player_id = structs[i].player_id;
                    s.speakContent = structs[i].speakContent;
                    s.chatTime = structs[i].chatTime;
                    s.icon = structs[i].icon;
                    s.target_id = structs[i].target_id;
                    s.chatType = structs[i].chatType;
                    // Delivered to UpdateCoseShow, registered in Awake, which draws the line.
                    BrodcastManager.instance.Brosat(BroadCastIDEnum.Cose_Message, s);
                }
            }
            isCoseReadOver = true;
        }
    }

    /// <summary>
    /// value only controls the button sound, and data is read only by the "Head" case.
    /// </summary>
    public void OnClick(GameObject click, bool value = true, StructCoseMessage? data = null)
    {
        SoundDefine.PlayEffectOfButton(value);
        switch (click.name)
        {
            case "Close":
                Close();
                break;
            case "Speak":
                Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.NoDoIt));
                break;
            case "Face":
                if (!m_FacePanel.gameObject.activeSelf)
                {
                    // Opens the emoji panel through an outside-touch panel with a transparent
                    // colour and an empty callback; when the panel is already shown, it is hidden
                    // instead.
                    WindowManager.instance.OutSideTouchPanel(LayerType.BackgroudLayer, transform.Find("CoseBg/OperatorFloor/Face"), m_FacePanel, new Color(0, 0, 0, 0), (obj) => {
                    });
                }
                else
                {
                    m_FacePanel.gameObject.SetActive(false);
                }
                break;
            case "Send":
                // Whitespace-only input is not sent, but non-empty input is sent untrimmed as
                // message 5600, addressed to the current page with target 0, and the field is then
                // cleared.
                if (!string.IsNullOrEmpty(m_InputField.text.Trim()))
                {
                    LOGIC_CS_SEND_CHAT_MSG_PROTO m_LOGIC_CS_SEND_CHAT_MSG_PROTO = new LOGIC_CS_SEND_CHAT_MSG_PROTO();
                    m_LOGIC_CS_SEND_CHAT_MSG_PROTO.chat_type = m_CurrentPage;
                    m_LOGIC_CS_SEND_CHAT_MSG_PROTO.target_id = 0;
                    m_LOGIC_CS_SEND_CHAT_MSG_PROTO.chat_contex = m_InputField.text;
                    NetworkManager.instance.SendMsg(5600, m_LOGIC_CS_SEND_CHAT_MSG_PROTO);
                    m_InputField.text = string.Empty;
                }
                break;
            case "Head":
                if (!data.HasValue) {
                    break;
                }
                StructCoseMessage _data = data.Value;
                // The player id is compared as a string with the local dbid, so clicking your own
                // head opens nothing.
                if (!UserData.instance.dbid.Equals(_data.player_id.ToString())) {
                    // The card opens only when it is hidden, which prevents a second outside-touch
                    // panel from stacking.
                    if (m_PlayerInfo && !m_PlayerInfo.gameObject.activeSelf)
                    {
                        var outSideTouchPanel = WindowManager.instance.OutSideTouchPanel(LayerType.BackgroudLayer, transform.Find($"CoseBg"), m_PlayerInfo, new Color(0, 0, 0, 0), (obj) => {
                        });
                        CosePlayerInfo panel = m_PlayerInfo.GetComponent<CosePlayerInfo>();
                        if (panel)
                        {
                            StructFriendItemData moreInfoData = new StructFriendItemData();
                            moreInfoData.player_id = _data.player_id;
                            moreInfoData.target_id = _data.target_id;
                            moreInfoData.icon = _data.icon;
                            moreInfoData.name = _data.name;
                            moreInfoData.level = _data.level;
                            // The close callback hides the card and clicks the outside-touch
                            // panel's button to dismiss that panel too.
                            panel.Init(moreInfoData, () => {
                                SetPlayerPanel();
                                outSideTouchPanel.transform.GetComponent<Button>().onClick.Invoke();
                            });
                        }
                    }
                }
                break;
            case "Back":
                break;
            default:
                // Any name not listed above reaches this branch and logs an error.
                Debug.LogError("No this Button !!");
                break;
        }
    }

    void SetReadStatus(bool isRead,int page)
    {

    }

    void UpdateCoseShow(BroadCastIDEnum eventID, params object[] args)
    {
        if (args == null || args.Length == 0) {
            return;
        }
        // The first argument must be a StructCoseMessage, or this cast throws.
        StructCoseMessage _data = (StructCoseMessage)args[0];
        // Messages with chatType 1 are never drawn here, whether they arrive live or from a
        // replay.
        if (_data.chatType == 1)
        {
            return;
        }
        m_CoseInfoDatas.m_CoseLayer = this;
        // ShowCose updates m_ViewHights and m_Cha by ref, so each message is laid out after the
        // one before it.
        bool isAddShow = m_CoseInfoDatas.ShowCose(ref m_ViewHights, ref m_Cha, _data, new Vector3(1.04f, 1.04f, 1), m_PanelTexts, m_CoseContents, m_CoseContentBaseSize, m_CoseScrollRect, m_CosePages, true, -35);
    }
}
