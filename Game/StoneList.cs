/*
 * Builds the rune-stone HUD under a bottom-centred RectTransform: a background with connector
 * lines, a StroneGoods purchase panel, a TopStrone big-skill button and three StoneItem slots.
 * Rune data arrives through the Rune_UpData broadcast, which Start also fires once the game data
 * exists; it is cached in stoneData and pushed to the background and slots. PlayerPoint_Cur
 * carries the hero's value for key "168" to every slot. Network message 15206 carries a purchase
 * offer, which refreshes the slots and goes to StroneGoods. Tooltip helpers used by the goods
 * panel also live here.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class StoneList : MonoBehaviour
{
    public class StoneBg : MonoBehaviour
    {
        GameObject line1;
        GameObject line2;
        private void Awake()
        {
            line1 = transform.Find("Line1").gameObject;
            line2 = transform.Find("Line2").gameObject;
            line1.SetActive(false);
            line2.SetActive(false);
        }

        public void SetData(WelvoVo.FIGHT_SC_RUNE_UPDATE_PROTO data)
        {
            // Counts rune entries above zero: runes [5,0,7] gives 2, which shows Line1 only.
            // Counts other than 2 or 3 leave both lines as they already were.
            int count = 0;
            if (data != null)
            {
                for (int i = 0; i < data.runes.Count; i++)
                {
                    if (data.runes[i] > 0)
                    {
                        count++;
                    }
                }
            }
            if (count == 2)
            {
                line1.SetActive(true);
                line2.SetActive(false);
            }
            else if (count == 3)
            {
                line1.SetActive(true);
                line2.SetActive(true);
            }
        }
    }
    public StoneItem[] icons;
    TopStrone topStrone;
    public StroneGoods stroneGoods;
    StoneBg stoneBg;
    public StoneItem currentIcon { get; set; }
    public bool isItemDisable { get; set; }
    void Awake()
    {
        gameObject.name = "StoneList";
        transform.localEulerAngles = Vector3.zero;
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        // Adding a RectTransform replaces the plain Transform. Anchoring it at bottom centre with
        // a 50-unit rise places the whole list above the screen's bottom edge.
        var rect = gameObject.AddComponent<RectTransform>();
        rect.offsetMin = Vector2.zero;
        rect.offsetMax = Vector2.zero;
        rect.anchorMax = new Vector2(0.5f, 0);
        rect.anchorMin = new Vector2(0.5f, 0);
        rect.anchoredPosition = new Vector3(0f, 50f, 0f);
        //底色 
        var bgObj = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Parts/StoneBg", false, transform);
        bgObj.transform.localPosition = new Vector3(-50, -50, 0);
        stoneBg = bgObj.gameObject.AddComponent<StoneBg>();
        //物品
        var goodsObj = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Parts/RuneGoods", false, transform);
        goodsObj.transform.Find("Image").gameObject.SetActive(true);
        goodsObj.transform.Find("Text").gameObject.SetActive(false);
        ((RectTransform)goodsObj.transform).anchoredPosition3D = new Vector3(8, 130, 0);
        stroneGoods = goodsObj.AddComponent<StroneGoods>();
        stroneGoods.stoneList = this;

        // Hides the passive skill buttons when that object exists.
        var comCanv = GameObject.Find("ControlCanvas/PassiveSkillBtns");
        if (comCanv != null)
        {
            comCanv.SetActive(false);
        }

        //中间大技能
        topStrone = gameObject.AddComponent<TopStrone>();
        topStrone.Init(this);

        // Three slots at x = 7 + (i - 1) * 100, which gives -93, 7 and 107, all at y 10.
        icons = new StoneItem[3];
        isItemDisable = false;
        for (int i = 0; i < icons.Length; i++)
        {
            icons[i] = new GameObject("StroneIcon_" + i).AddComponent<StoneItem>();
            icons[i].Init(i, this);
            icons[i].transform.SetParent(transform);
            SetPos(icons[i].gameObject, new Vector3((7 + (i - 1) * 100), 10, 0), Vector3.one);
        }
        int[] msgs = new int[] {
            15206
        };
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(msgs, NetEvent);

        BroadCastIDEnum[] argsCast = { BroadCastIDEnum.Rune_UpData, BroadCastIDEnum.PlayerPoint_Cur};
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(argsCast, BroadCastEventCallBack);

    }
    IEnumerator Start()
    {

        // Waits frame by frame for the rune data. The broadcast reaches this class's own callback,
        // registered in Awake, and then waits for the hero to send its point value.
        yield return new WaitUntil(() => StoneGameData.instance.GetData() != null);
        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Rune_UpData, StoneGameData.instance.GetData());
        yield return new WaitUntil(() => MonoSingleton<HeroManager>.instance.m_heroWC != null);
        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.PlayerPoint_Cur, MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt("168"));

    }

    /// <summary>
    /// Null until the first Rune_UpData arrives; NetEvent hands it to the slots whatever its state.
    /// </summary>
    WelvoVo.FIGHT_SC_RUNE_UPDATE_PROTO stoneData;
    /// <summary>
    /// 符文数据更新
    /// </summary>
    /// <param name="eventID"></param>
    /// <param name="args"></param>
    void BroadCastEventCallBack(BroadCastIDEnum eventID, params object[] args)
    {
        if (eventID == BroadCastIDEnum.Rune_UpData)
        {
            // args[0] must be this proto type or the cast throws. After the slots update, the
            // hero's point value is broadcast again so they are re-evaluated against the new
            // runes.
            stoneData = (WelvoVo.FIGHT_SC_RUNE_UPDATE_PROTO)args[0];
            stoneBg.SetData(stoneData);
            for (int i = 0; i < icons.Length; i++)
            {
                icons[i].SetData(stoneData);
            }
            if (MonoSingleton<HeroManager>.instance.m_heroWC)
                MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.PlayerPoint_Cur, MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt("168"));
        }
        else if (eventID == BroadCastIDEnum.PlayerPoint_Cur)
        {
            for (int i = 0; i < icons.Length; i++)
            {
                // args[0] must be a boxed int.
                icons[i].ScoreUpdate((int)args[0]);
            }
        }
    }

    public LongPressOrClickEventTrigger AddLong(GameObject obj)
    {
        LongPressOrClickEventTrigger tInstance = obj.AddComponent<LongPressOrClickEventTrigger>();
        // Releasing the pointer hides the shared SkillTips panel, so a long-press tip shows only
        // while held.
        EventListener.Get(tInstance.gameObject).onUp += go =>
        {
            GameManager.instance.SkillTips.gameObject.SetActive(false);
        };
        return tInstance;
    }


    /// <summary>
    /// compounds is a list of runeStone ids joined by '_'. For example, "3_7" adds two lines, each
    /// with a yellow name and a green description. Ids with no table row are skipped, and a
    /// non-numeric part makes int.Parse throw.
    /// </summary>
    public void LongPress(LongPressOrClickEventTrigger btn, int runeid, string compounds = "")
    {
        var data = MonoSingleton<CSVHelper>.instance.Get_ID_Data("runeStone", runeid);
        GameManager.instance.SkillTips.gameObject.SetActive(true);
        string strCompounds = compounds;
        string desc = string.Empty;
        if (!string.IsNullOrEmpty(strCompounds))
        {
            desc = string.Empty;
            var arr = strCompounds.Split('_');
            for (int i = 0; i < arr.Length; i++)
            {
                var _data = MonoSingleton<CSVHelper>.instance.Get_ID_Data("runeStone", int.Parse(arr[i]));
                if (_data != null)
                {
                    desc += "<color=yellow>" + _data["name"] + ":</color><color=green>" + _data["desc"] + "</color>\n";
                }
            }
            desc += string.Empty;
        }
        // The tip is filled, then moved to the pressed button's world position.
        GameManager.instance.SkillTips.setRuneData(data, desc);
        var btnpos = btn.transform.position;
        GameManager.instance.SkillTips.transform.position = btnpos;
        GameManager.instance.SkillTips.transform.localScale = Vector3.one;
    }
    /// <summary>
    /// Sets localPosition and then anchoredPosition. The cast needs obj to carry a RectTransform,
    /// or it throws InvalidCastException.
    /// </summary>
    public void SetPos(GameObject obj,Vector3 pos,Vector3 scale)
    {
        obj.transform.localEulerAngles = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        obj.transform.localScale = scale;
        obj.transform.localPosition = pos;
        ((RectTransform)obj.transform).anchoredPosition = new Vector2(pos.x,pos.y);
    }
    void NetEvent(int nMessageID, byte[] pBuffer, int nSize)
    {
        if(nMessageID == 15206)
        {
            //初始化三个技能
            isItemDisable = false;                            
            // Marks an offer as open; StroneGoods.ClickBuy clears it again.
            isGoods = true;
            var proto = ProtobufHelper.ToProtoBuf<WelvoVo.FIGHT_SC_BUY_RUNE_PROTO>(pBuffer, nSize);
            for (int i = 0; i < icons.Length; i++)
            {
                icons[i].SetData(stoneData);
            }
            stroneGoods.SetData(this, proto);
        }
    }
    public bool isGoods;

    public void Evolution()
    {
        // Reveals the big-skill button built by TopStrone.Init.
        topStrone.Evolution();
    }

    public void ShowTopStrone(bool isShow)
    {
    }
}
