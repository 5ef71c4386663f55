/*
 * Keeps a fixed pool of chat rows for one channel and lays them out in a scroll view. Init creates
 * count inactive rows under realParent. For each message, CheckSurplusCoseInfo first frees the
 * oldest row when every slot is active and shifts the rest up. AddandSetCoseInfo then takes a free
 * row, names it after the running m_CoseCount and fills its text. ShowCose and ShowCose1 position
 * that row at viewHight, move viewHight down by the row's height, and resize and scroll the
 * content rect.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class CoseInfoData:MonoBehaviour {
    public int m_CoseCount;   //当前这频道此次累加的聊天信息数量

    private List<GameObject> m_CoseInfoList;

    private int m_AllowMaxCose;

    private Transform m_RealParent;

    private Transform m_Content;

    /// <summary>
    /// When this is 2, each row has two layouts, CoseContent2 for other players and CoseContent3
    /// for the local player. Any other value uses a single BG/Text.
    /// </summary>
    private int m_Kind;

    /// <summary>
    /// The first four entries are channel labels and the last four are image names in the same
    /// order; ShowCose1 reads index chatType-2 for the label and chatType+2 for the image.
    /// </summary>
    private string[] m_CoseKind;

    public CoseLayer m_CoseLayer;
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="content">每个频道的内容</param>
    /// <param name="realParent">每个频道的父物体</param>
    /// <param name="path">动态加载预制物体的路径</param>
    /// <param name="count">同屏显示的最大数量</param>
    public void Init(Transform content, Transform realParent, string path, int count,int kind = 1) {
        m_CoseCount = 0;
        m_CoseInfoList = new List<GameObject>();   
        m_CoseKind = new string[] { StringDefine.AllServer, StringDefine.Family, StringDefine.MakeTeam, StringDefine.Neighborhood, "AllServer", "Family", "MakeTeam", "Neighborhood" };
        // The pool and settings are set only when content is non-null; otherwise the list stays
        // empty and m_AllowMaxCose stays 0.
        if (content)
        {
            GameObject temp = MonoSingleton<ResourceManager>.instance.Load<GameObject>(path, false);
            for (int i = 0; i < count; i++)
            {
                GameObject temp1 = Instantiate(temp);
                temp1.transform.SetParent(realParent);
                temp1.SetActive(false);
                m_CoseInfoList.Add(temp1);
            }
            m_Content = content;
            m_AllowMaxCose = count;
            m_RealParent = realParent;
            m_Kind = kind;
        }
    }
    /// <summary>
    /// 在当前频道显示聊天信息
    /// </summary>
    /// <param name="s">聊天信息</param>
    /// <param name="kind">指的是频道的顺序</param>
    /// <param name="fontSize">字体大小</param>
    /// <returns></returns>
    public GameObject AddandSetCoseInfo(string s,int kind = 2, int fontSize = 25) {
        // Takes the first inactive row. At least one must exist, which is why callers run
        // CheckSurplusCoseInfo first; with none free, tempList[0] throws
        // ArgumentOutOfRangeException.
        List<GameObject> tempList = m_CoseInfoList.FindAll((obj) => {
            return obj.activeSelf == false;
        });
        GameObject tempCose = tempList[0];
        tempCose.SetActive(true);
        m_CoseCount++;
        // The sequential name lets CheckSurplusCoseInfo find the oldest row by name; for example,
        // the third message becomes "Cose3".
        tempCose.name = "Cose" + m_CoseCount;
        EmojiText text = null;
        if(m_Kind == 2)
        {
            // 5 - kind picks the opposite side: kind 2 gives 3, and kind 3 gives 2. Enabling one
            // child and disabling the other chooses the layout. If either child is missing, text
            // stays null and setting its text throws NullReferenceException.
            int cha = 5 - kind;
            Transform temp1 = tempCose.transform.Find("CoseContent" + kind);
            Transform temp2 = tempCose.transform.Find("CoseContent"+cha);
            if(temp1 && temp2)
            {
                temp1.gameObject.SetActive(true);
                temp2.gameObject.SetActive(false);
                text = temp1.Find("BG/Text").GetComponent<EmojiText>();
            }
        }else
        {
            text = tempCose.transform.Find("BG/Text").GetComponent<EmojiText>();
        }         
        text.text = s;
        text.fontSize = fontSize;
        return tempCose;
    }
    /// <summary>
    /// 清空所有聊天内容
    /// </summary>
    public void ClearAllCoseInfo() {
        List<GameObject> tempList = m_CoseInfoList.FindAll((obj) => {
            return obj.activeSelf;
        });
        for (int i = 0; i < tempList.Count; i++)
        {
            tempList[i].SetActive(false);
        }
    }
    /// <summary>
    /// 当聊天内容达到最大值时，每发送一次聊天信息就会清除最前面的一条聊天信息
    /// </summary>
    /// <param name="kind">如果kind等于2表示聊天信息向左边， 3向右边</param>
    /// <returns></returns>
    public float CheckSurplusCoseInfo(int kind = 2)
    {
        List<GameObject> tempList = m_CoseInfoList.FindAll((obj) => {
            return obj.activeSelf;
        });
        float cha = 0;
        if (tempList.Count >= m_AllowMaxCose)
        {
            int reMove = m_CoseCount - m_AllowMaxCose + 1;
            // If the oldest row is not found, nothing is hidden, but the remaining rows are still
            // shifted.
            Transform reMoveTransform = m_RealParent.Find("Cose" + reMove);
            if (reMoveTransform)
            {
                if (m_Kind == 2)
                {
                    int taCha = 5 - kind;
                    Transform temp1 = reMoveTransform.transform.Find("CoseContent" + kind);
                    Transform temp2 = reMoveTransform.transform.Find("CoseContent" + taCha);
                    if (temp1 && temp2)
                    {
                        temp1.gameObject.SetActive(false);
                        temp2.gameObject.SetActive(false);
                        temp1.Find("BG/Text").GetComponent<EmojiText>().text = string.Empty;
                        temp2.Find("BG/Text").GetComponent<EmojiText>().text = string.Empty;
                    }
                }else
                {
                    reMoveTransform.Find("BG/Text").GetComponent<EmojiText>().text = string.Empty;
                }
                reMoveTransform.gameObject.SetActive(false);
            }
            int i = m_CoseCount - m_AllowMaxCose + 2;
            int k = i;
            Vector2 scrollSize = Vector2.zero;
            for (; i <= k+(m_AllowMaxCose-2); i++)
            {
                // Each of these names must exist under m_RealParent; a missing row throws
                // NullReferenceException.
                Transform temp = m_RealParent.Find("Cose" + i);
                if (i == k)
                {
                    scrollSize = temp.GetComponent<RectTransform>().anchoredPosition;
                }
                Vector2 tempVector = temp.GetComponent<RectTransform>().anchoredPosition;
                temp.GetComponent<RectTransform>().anchoredPosition = new Vector2(tempVector.x, tempVector.y - scrollSize.y);   
            }
            Vector2 tempVector2 = m_Content.GetComponent<RectTransform>().sizeDelta;
            m_Content.GetComponent<RectTransform>().sizeDelta = new Vector2(tempVector2.x, tempVector2.y + scrollSize.y);

            cha = Mathf.Abs(scrollSize.y);
        }
        return cha;
    }

    /// <summary>
    /// Maps the number in braces inside each sprite group's Key to its RealKey; for example, "{12}"
    /// becomes key 12. A Key without a match makes int.Parse throw FormatException, and a repeated
    /// number makes Add throw ArgumentException. Returns an empty map when the asset does not load.
    /// </summary>
    public Dictionary<int, string> GetEmojiInfo() {
        EmojiSpriteAssets emoji = MonoSingleton<ResourceManager>.instance.Load<EmojiSpriteAssets>("Image/Chat/emoji_tex", false);
        Dictionary<int, string> tempDic = new Dictionary<int, string>();
        if(null != emoji)
        {
           IList<EmojiSpriteInfoGroup> m_AllFaceList = emoji.listSpriteGroup;
           System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"{(\d+)}");
            for(int i =0;i<m_AllFaceList.Count;i++)
           {
                System.Text.RegularExpressions.Match match = reg.Match(m_AllFaceList[i].Key);
                string index = match.Groups[1].Value;
                tempDic.Add(int.Parse(index), m_AllFaceList[i].RealKey);
           }
        }
        return tempDic;
    }

    /// <summary>
    /// Assigned as the text's link-click handler; it only logs the clicked link text.
    /// </summary>
    void DealWithLink(string s)
    {
        Debuger.ALog("点点点点点点点点点点点点点  2   " + s, null);
    }

    void OnTextClick() {
        
    }

    /// <summary>
    /// 给每个频道赋值
    /// </summary>
    /// <param name="viewHight">当前此次聊天信息加载群聊的区域的高度</param>
    /// <param name="m_Cha">当前此次聊天信息加载群聊的scroll Rect 大于一屏的高度总和</param>
    /// <param name="data">聊天的载体</param>
    /// <param name="args">参数</param>
    /// <returns></returns>
    public bool ShowCose(ref float viewHight,ref float m_Cha, StructCoseMessage data, Vector3 scale,params object[] args) {
        int cha = long.Parse(UserData.instance.dbid).Equals(data.player_id)?3:2;

        Transform _Content = (Transform)args[0];
        Transform CoseContentTemplate = (Transform)args[1];
        Vector2 originSize = (Vector2)args[2];
        ScrollRect rect = (ScrollRect)args[3];
        Transform layer = (Transform)args[4];
        bool allowChangeAnchoredPostion = (bool)args[5];
        int bgCha = (int)args[6];
        // A slot must be freed before AddandSetCoseInfo takes one.
        float remove_height = CheckSurplusCoseInfo(cha);
        GameObject Cose = AddandSetCoseInfo(data.speakContent, cha, 26);

        Cose.transform.SetParent(_Content);
        Cose.transform.SetAsLastSibling();
        Cose.transform.localPosition = Vector3.zero;
        Cose.transform.localScale = scale;
        Cose.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;

        Transform content = Cose.transform.Find("CoseContent" + cha);
        if(allowChangeAnchoredPostion)
        {
            Button _head = content.Find("Head").GetComponent<Button>();
            _head.onClick.RemoveAllListeners();
            _head.onClick.AddListener(() => {
                if(m_CoseLayer != null)
                {
                    m_CoseLayer.OnClick(_head.gameObject, true, data);
                }
            });
        }
        Image head = content.Find("Head/HeadLook").GetComponent<Image>();
        Transform playerInfo = content.Find("PlayerInfo");
        Text playerName = playerInfo.Find("Honour/Info").GetComponent<Text>();
        playerName.text = data.name;
        playerInfo.Find("Time").GetComponent<Text>().text = CommonTools.ToTime(data.chatTime);

        Transform bg = content.transform.Find("BG");
        EmojiText text = content.transform.Find("BG/Text").GetComponent<EmojiText>();
        text.onHrefClick = DealWithLink;
        RectTransform _result = CoseContentTemplate.GetComponent<RectTransform>();
        if (text != null && head != null)
        {
            text.SetFunc((a) => {
                OnTextClick();
            });
            head.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Hall, "zhujue_1");
            // The bubble is the text size plus (50, 15). When it is taller than 1.5 times the
            // original height, the width resets to the original. For example, with an original
            // size of 400×60 and text of 300×100, the bubble is 350×115, and since 115 > 90 the
            // width becomes 400.
            Vector2 tempSize = new Vector2(text.preferredWidth + 50, text.preferredHeight + 15);
            if (tempSize.y > originSize.y * 1.5)
            {
                tempSize.x = originSize.x;
            }
            if (cha == 3)
            {
                RectTransform textRect = text.transform.GetComponent<RectTransform>();
                // Own messages are right-aligned by moving the text by the background width minus
                // the bubble width.
                textRect.anchoredPosition = new Vector2(bg.GetComponent<RectTransform>().sizeDelta.x - tempSize.x + textRect.anchoredPosition.x, -10);
                text.color = Color.black;
                playerName.color = Color.white;
                bg.GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Friend, "bg_huang");
            }
            else {
                text.color = Color.black;
                playerName.color = Color.yellow;
                bg.GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Friend, "bg_lan");
            }
            bg.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(tempSize.x, tempSize.y);
            // viewHight runs downward as negative values. Worked example: viewHight -200, remove
            // 0, bubble height 115, bgCha 10 and info height 30 place the row at -200 and leave
            // viewHight = -200 - 115 + 10 - 30 = -335, so the template height becomes 335.
            viewHight = viewHight + remove_height;
            Vector2 anchoredTo = new Vector2(0, viewHight);
            Cose.GetComponent<RectTransform>().anchoredPosition = anchoredTo;
            viewHight = viewHight + (-tempSize.y + bgCha - playerInfo.GetComponent<RectTransform>().sizeDelta.y);
            _result.sizeDelta = new Vector2(_result.sizeDelta.x, Mathf.Abs(viewHight));
            float _height = rect.gameObject.GetComponent<RectTransform>().sizeDelta.y;
            float delSize = MainManager.currentScreenResolution.y - (750 - _height);
            // When this object or the layer is inactive, the visible height is replaced by the
            // screen height minus (750 minus the scroll rect height).
            if (!this.gameObject.activeSelf || !layer.gameObject.activeSelf)
            {
                _height = delSize;
            }
            float _real_height = Mathf.Abs(viewHight);
            if (_real_height > _height)
            {
                float _hight_cha = _real_height - _height;
                float _content_cha = _result.sizeDelta.y - _result.anchoredPosition.y;
                if (_content_cha < _height * 1.5f)
                {
                    _result.anchoredPosition = new Vector2(0, _hight_cha);
                    return false;
                }
                else {
                    m_Cha = _hight_cha;
                    return true;
                }   
            }
        }
        return false;
    }
    /// <summary>
    /// 供私聊聊天使用的赋值
    /// </summary>
    /// <param name="viewHight">当前此次聊天信息加载群聊的区域的高度 不大于一整屏</param>
    /// <param name="data">聊天的载体</param>
    /// <param name="args">参数</param>
	public void ShowCose1(ref float viewHight, StructCoseMessage data, params object[] args) {
        Transform _Content = (Transform)args[0];
        Transform CoseContentTemplate = (Transform)args[1];
        Vector2 originSize = (Vector2)args[2];
        // The 5 is subtracted from the shift, so when no row was removed the new row sits 5 units
        // lower than viewHight.
        float remove_height = CheckSurplusCoseInfo() - 5;
        GameObject Cose = AddandSetCoseInfo("<color=yellow>" + data.name + "：</color>" + data.speakContent, 24, 25);
        Image bg = Cose.GetComponent<Image>();
        Text chatIndex = Cose.transform.Find("CoseKind").GetComponent<Text>();
        EmojiText text = Cose.transform.Find("BG/Text").GetComponent<EmojiText>();
        text.onHrefClick = DealWithLink;
        RectTransform _result = _Content.GetComponent<RectTransform>();
        Cose.transform.SetParent(CoseContentTemplate);
        Cose.transform.SetAsLastSibling();
        Cose.transform.localPosition = Vector3.zero;
        Cose.transform.localScale = Vector3.one;
        if (text != null && bg != null && chatIndex != null)
        {
            // chatType 2 to 5 maps to labels 0 to 3 and images 4 to 7; any other value throws
            // IndexOutOfRangeException.
            int _kind = data.chatType - 2;
            int bgKind = _kind + 4;
            bg.sprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/Chat/" + m_CoseKind[bgKind], false);
            text.SetFunc((a) => {
                GameObject _chatLayer = GameObject.Find("Canvas/BackgroudLayer/CoseLayer");
                if (_chatLayer != null)
                {
                    _chatLayer.GetComponent<CoseLayer>().Open();
                }
            });
            chatIndex.text = m_CoseKind[_kind];
            // The bubble narrows to the text width plus 10 when the text is narrower than the
            // original, grows to the text height plus 5 when the text is taller, and otherwise
            // keeps the original size.
            Vector2 tempSize = originSize;
            if (text.preferredWidth < originSize.x)
            {
                tempSize.x = text.preferredWidth + 10;
            }
            if (text.preferredHeight > originSize.y)
            {
                tempSize.y = text.preferredHeight + 5;
            }
            Cose.transform.Find("BG").GetComponent<Image>().rectTransform.sizeDelta = tempSize;
            viewHight = viewHight + remove_height;
            Vector2 anchoredTo = new Vector2(35, viewHight);
            Cose.GetComponent<RectTransform>().anchoredPosition = anchoredTo;
            // Rows sit at x 35 and are spaced by the bubble height plus 1.
            viewHight = viewHight + (-tempSize.y - 1);
            _result.sizeDelta = new Vector2(_result.sizeDelta.x, Mathf.Abs(viewHight));
            ScrollRect rect = _result.GetComponentInParent<ScrollRect>();
            float _height = rect.gameObject.GetComponent<RectTransform>().sizeDelta.y;
            float _real_height = Mathf.Abs(viewHight);
            // Unlike ShowCose, this always scrolls so the newest row stays in view once the
            // content is taller than the scroll rect.
            if (_real_height > _height)
            {
                float _hight_cha = _real_height - _height;
                _result.anchoredPosition = new Vector2(0, _hight_cha);
            }
        }
    }
}
