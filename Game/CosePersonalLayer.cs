/*
 * Builds and runs a private-chat panel. SetParentNode docks the component under a given parent,
 * then Init builds the input bar, the emoji buttons and the message list, and the parent is
 * hidden. SetTarget either hides the parent, when given null, or shows it, clears the list and
 * broadcasts every stored message for that player on Cose_Message. UpdateCoseShow, registered in
 * Init, receives those broadcasts and passes each message to CoseInfoData for display. All button
 * clicks go through OnClick by GameObject name. SetParentNode must run before SetTarget, because
 * parenTF and the UI fields are only set there.
 */
using UnityEngine;
using UnityEngine.UI;
using WelvoVo;
using UnityEngine.Events;
using System.Collections.Generic;

public class CosePersonalLayer : MonoBehaviour
{

    private InputField m_InputField;    //聊天信息内容
    private CoseInfoData m_CoseInfoDatas;   //聊天数据管理

    private Transform m_PanelTexts;    //内联方式文本    
    private Transform m_CoseContents;   //聊天信息父物体
    private ScrollRect m_CoseScrollRect;    //聊天信息父物体上的滑动组件
    private Transform m_FacePanel;      //表情面板
    /// <summary>
    /// Reset to 0 by ClearCoseData and updated by reference in ShowCose; SetTarget repositions the
    /// content only when this ends up negative.
    /// </summary>
    private float m_ViewHights; //视口的高度
    private Button m_BackBtns;  //接受新信息，自动回到最底部
    /// <summary>
    /// Written by reference in ShowCose; a Back click moves the content to this y value and resets
    /// it to 0, and 0 means there is no position to jump to.
    /// </summary>
    private float m_Cha = 0f;
    private Vector2 m_CoseContentBaseSize;//聊天信息单位尺寸    
    private Dictionary<int, string> m_FaceDic;    //表情信息        
    private StructFriendItemData m_Data;
    private Transform parenTF;

    /// <summary>
    /// True only after SetTarget has finished replaying history; both SetParentNode and SetTarget
    /// set it to false first.
    /// </summary>
    public bool isCoseReadOver = false;

    /// <summary>
    /// Zero offsets with zero anchored position make the panel fill the parent. Init runs before
    /// the parent is hidden, so the UI is built even though nothing is shown yet.
    /// </summary>
    public void SetParentNode(Transform _tf)
    {
        m_FaceDic = new Dictionary<int, string>();
        m_CoseContentBaseSize = new Vector2(355f, 43f);
        parenTF = _tf;
        this.name = "CosePersonal";
        this.transform.SetParent(parenTF);
        this.transform.localScale = Vector3.one;
        this.transform.localPosition = Vector3.zero;
        RectTransform rect = this.GetComponent<RectTransform>();
        rect.anchoredPosition = Vector2.zero;
        rect.offsetMax = Vector2.zero;
        rect.offsetMin = Vector2.zero;
        Init();
        parenTF.gameObject.SetActive(false);
        isCoseReadOver = false;
    }

    /// <summary>
    /// 目标添加聊天
    /// </summary>
    public void SetTarget(System.Nullable<StructFriendItemData> _data = null)
    {
        // A null target only hides the panel, without clearing the list, so m_Data keeps the
        // previous player.
        if(_data == null)
        {
            parenTF.gameObject.SetActive(false);
            return;
        }
        isCoseReadOver = false;
        m_Data = (StructFriendItemData)_data;
        parenTF.gameObject.SetActive(true);
        // Clearing before the replay keeps the previous conversation's entries out of this one.
        ClearCoseData();
        // Stored chats are looked up by the player id converted to a string.
        List<CHAT_INFO_PROTO> datas = FriendData.instance.GetChatData(m_Data.player_id.ToString());
        if (datas == null || datas.Count <= 0)
        {
            //没有私聊信息
        }
        else {
            for (int i = 0; i < datas.Count; i++)
            {
                StructCoseMessage m_CoseMessage = new StructCoseMessage();
                m_CoseMessage.name = datas[i].name;
                m_CoseMessage.level = datas[i].level;
                m_CoseMessage.player_id = datas[i].player_id;
                m_CoseMessage.speakContent = datas[i].chat_contex;
                m_CoseMessage.chatTime = datas[i].chat_time;
                m_CoseMessage.icon = datas[i].icon;
                m_CoseMessage.target_id = datas[i].target_id;
                m_CoseMessage.chatType = datas[i].chat_type;
                // History goes out on the same Cose_Message event that UpdateCoseShow listens to,
                // so it is drawn through the same path as any other broadcast message.
                MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Cose_Message,m_CoseMessage);
            }
        }
        if (m_ViewHights < 0 && m_CoseScrollRect != null)
        {
            // Example: with m_ViewHights at -800 and a scroll view 400 high, the content's
            // anchored y becomes 800 - 400 = 400.
            m_CoseContents.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, Mathf.Abs(m_ViewHights) - m_CoseScrollRect.gameObject.GetComponent<RectTransform>().sizeDelta.y);
        }
        isCoseReadOver = true;
    }

    /// <summary>
    /// 初始化UI
    /// </summary>
    private void Init()
    {
        // The floor is created under this object's parent rather than under the panel itself,
        // which is why OnClick later finds it through parent.Find("OperatorFloor/Face").
        Transform _CoseFloor = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/UI/Cose/OperatorFloor", false, this.transform.parent).transform;//聊天按钮所在Floor
        _CoseFloor.rectTransform().offsetMax = new Vector2(0f, 0f);
        _CoseFloor.rectTransform().offsetMin = new Vector2(0f, 0f);
        _CoseFloor.rectTransform().anchoredPosition = new Vector2(0f, -50f);
        _CoseFloor.localScale = Vector3.one;
        _CoseFloor.name = "OperatorFloor";//重置名称
        m_InputField = _CoseFloor.Find("InputField").GetComponent<InputField>();
        Button _speakBtn = _CoseFloor.Find("Speak").GetComponent<Button>();//说话按钮
        // Each listener passes its own GameObject, and OnClick chooses its action by the names
        // "Speak", "Face" and "Send".
        _speakBtn.onClick.AddListener(
            () =>
            {
                OnClick(_speakBtn.gameObject, true, null);
            }
        );
        Button _faceBtn = _CoseFloor.Find("Face").GetComponent<Button>();//表情按钮
        _faceBtn.onClick.AddListener(
            () =>
            {
                OnClick(_faceBtn.gameObject, true, null);
            }
        );
        Button _sendBtn = _CoseFloor.Find("Send").GetComponent<Button>();//发送按钮
        _sendBtn.onClick.AddListener(
            () =>
            {
                OnClick(_sendBtn.gameObject, true, null);
            }
        );
        // The list fields, the emoji dictionary and the Back button are assigned only when this
        // call adds the CoseInfoData component.
        if (!this.gameObject.GetComponent<CoseInfoData>())
        {
            m_CoseInfoDatas = this.gameObject.AddComponent<CoseInfoData>();
            if (m_CoseInfoDatas)
            {
                m_CoseScrollRect = this.transform.Find("Scroll View").GetComponent<ScrollRect>();
                m_CoseContents = this.transform.Find("Scroll View/Viewport/Content");
                m_PanelTexts = this.transform.Find("Scroll View/Viewport/Content/InlineText");
                m_CoseInfoDatas.Init(m_CoseContents, m_PanelTexts, "Prefabs/UI/Cose/CoseContent", 30, 2);
                m_FaceDic = m_CoseInfoDatas.GetEmojiInfo();
                m_BackBtns = m_CoseScrollRect.transform.Find("Viewport/Back").GetComponent<Button>();
                if (m_BackBtns)
                {
                    m_BackBtns.gameObject.SetActive(false);
                    m_BackBtns.onClick.AddListener(
                        () =>
                        {
                            OnClick(m_BackBtns.gameObject, true, null);
                        }
                    );
                }
            }
        }
        m_FacePanel = _CoseFloor.Find("Face/Floor");//表情Floor
        Button m_Btns = m_FacePanel.Find("FacePanel/Btn").GetComponent<Button>();
        // Buttons are numbered from 1 up to the atlas sprite count. Each name is both the sprite
        // name that gets loaded and the key that OnFaceClick parses into m_FaceDic.
        int m_Counts = MonoSingleton<ResourceManager>.instance.m_atlasToos.AtlasTexCount("Image/Atlas/emoji_pic");
        for (int i = 1; i <= m_Counts; i++)
        {
            // The template button is cloned and left as it is; each clone is activated and placed
            // under FacePanel.
            Button _btn = Instantiate(m_Btns).GetComponent<Button>();
            _btn.name = i.ToString();
            _btn.gameObject.SetActive(true);
            _btn.transform.SetParent(m_FacePanel.Find("FacePanel"));
            _btn.transform.localPosition = Vector3.zero;
            _btn.transform.localScale = Vector3.one;
            _btn.GetComponent<Image>().sprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/emoji_pic", i + "");
            _btn.onClick.AddListener(
                () =>
                {
                    OnFaceClick(_btn);
                }
            );
        }
        // UpdateCoseShow is registered once each time Init runs.
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Cose_Message, UpdateCoseShow);
    }
    private void OnClick(GameObject click, bool value, System.Nullable<StructFriendItemData> data)
    {
        SoundDefine.PlayEffectOfButton(value);
        switch (click.name)
        {
            case "Speak":
                Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.NoDoIt));
                break;
            case "Face":
                // Opening the face panel goes through WindowManager.OutSideTouchPanel with a fully
                // transparent colour and an empty callback; closing it simply deactivates the
                // panel.
                if (!m_FacePanel.gameObject.activeSelf)
                {
                    MonoSingleton<WindowManager>.instance.OutSideTouchPanel(LayerType.NormalLayer, this.transform.parent.Find("OperatorFloor/Face"),
                        m_FacePanel, new Color(0, 0, 0, 0),
                        (obj) =>
                        {
                            return;
                        }
                    );
                }
                else
                {
                    m_FacePanel.gameObject.SetActive(false);
                }
                break;
            case "Send":
                // Trim is used only for the emptiness check, so the untrimmed text is sent: "  hi
                // " goes out with its spaces.
                if (!string.IsNullOrEmpty(m_InputField.text.Trim()))
                {
                    LOGIC_CS_SEND_CHAT_MSG_PROTO _proto = new LOGIC_CS_SEND_CHAT_MSG_PROTO();
                    _proto.chat_type = 1;
                    _proto.target_id =  m_Data.player_id;
                    _proto.chat_contex = m_InputField.text;
                    MonoSingleton<NetworkManager>.instance.SendMsg(5600, _proto);
                    // The input is cleared after sending; nothing is added to the local list here.
                    m_InputField.text = string.Empty;
                }
                break;
            case "Back":
                // The content jumps to the stored offset only when one is pending, but m_Cha is
                // reset to 0 either way.
                if (m_Cha != 0f)
                {
                    m_CoseContents.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, m_Cha);
                    SetReadStatus(false);
                }
                m_Cha = 0f;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 表情按钮点击
    /// </summary>
    private void OnFaceClick(Button btn)
    {
        // Button names are the numbers assigned in Init, so the parsed value is a key from the
        // emoji loop.
        int ID = int.Parse(btn.name);
        m_InputField.text += m_FaceDic[ID];
    }

    /// <summary>
    /// 发送信息时
    /// </summary>
    /// <param name="isRead"></param>
    private void SetReadStatus(bool isRead)
    {
        // Whatever isRead is, the Back button is simply hidden when it exists.
        if (m_BackBtns)
        {
            m_BackBtns.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 清空所有聊天信息
    /// </summary>
    private void ClearCoseData()
    {
        // Both must be set, which happens only on the Init branch that added CoseInfoData.
        if (m_CoseInfoDatas && m_CoseContents)
        {
            m_CoseInfoDatas.ClearAllCoseInfo();
            m_CoseContents.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            m_CoseContents.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
            m_ViewHights = 0f;
        }
    }

    #region 聊天监听

    /// <summary>
    /// 接收信息时
    /// </summary>
    private void UpdateCoseShow(BroadCastIDEnum eventID, params object[] args)
    {
        // Broadcasts with null or empty arguments are ignored; otherwise args[0] must be a
        // StructCoseMessage.
        if (args == null)
            return;
        if (args.Length == 0)
            return;
        StructCoseMessage m_CoseMessage = (StructCoseMessage)args[0];
        // m_ViewHights and m_Cha are passed by reference so that ShowCose can update the list
        // height and the Back offset that SetTarget and OnClick read later.
        bool _IsNew = m_CoseInfoDatas.ShowCose(ref m_ViewHights, ref m_Cha, m_CoseMessage, new Vector3(1.06f, 1.06f, 1f), m_PanelTexts,
                m_CoseContents, m_CoseContentBaseSize, m_CoseScrollRect, this.transform, false, -35);
    }


    #endregion
}
