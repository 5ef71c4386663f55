/*
 * Runs one rune slot in a row owned by StoneList. SetData maps the server value for this slot to a
 * state: -1 is Lock, 0 is Idle (empty) and any other value is Rich, holding that rune id.
 * ScoreUpdate compares the score with this slot's "unlock" and "buy" costs from the runeSlot
 * table, and with the previous slot's state, to decide what is visible and whether the icon can be
 * clicked. Clicking the icon selects this slot in StoneList and shows its unlock or buy controls.
 * Those controls send an unlock or buy request using a 1-based slot index. A Stone_One broadcast
 * keeps the selection frame on one slot at a time.
 */
using UnityEngine;
using DG.Tweening;
using WelvoVo;
using UnityEngine.UI;

public class StoneItem : MonoBehaviour
{
    /// <summary>
    /// Starts as Lock, the enum default, until SetData or Init sets it.
    /// </summary>
    private STATE currentState;
    private Button iconBtn;
    public int runeIdx = 1;
    public int runeid;

    private Image iconImg;

    private Button buyBtn;

    private Text buyText;
    private Text priceText;
    private Image priceFlag;
    private Text nameText;
    private CSVLine costData;
    private StoneList stoneList;
    private GameObject openFlag;
    private int scoreNum;
    GameObject frameImg;

    /// <summary>
    /// Set by ScoreUpdate; lets the icon select this slot even when the slot is not Rich.
    /// </summary>
    bool isPass;
    public enum STATE
    {
        Lock,
        Idle,
        Rich
    }


    public void Init(int idx, StoneList _parent)
    {
        stoneList = _parent;
        runeIdx = idx;
        // Cost rows are 1-based: slot index 0 reads runeSlot row 1.
        costData = MonoSingleton<CSVHelper>.instance.Get_ID_Data("runeSlot", this.runeIdx + 1);
        currentState = STATE.Lock;
        // Init must follow Awake, because iconBtn is found in Awake.
        LongPressOrClickEventTrigger btn = _parent.AddLong(iconBtn.gameObject);

        btn.onLongPress.AddListener(delegate () {

            // The tooltip is shown only for a slot that holds a rune.
            if (currentState == STATE.Rich)
            {
                _parent.LongPress(btn, this.runeid);
            }
        }
        );

        iconBtn.onClick.AddListener(delegate () {

            if (isPass || currentState == STATE.Rich)
            {
                // While StoneList's goods view is active, icon clicks do nothing.
                if (stoneList.isGoods)
                {
                    return;
                }
                Refresh();
                stoneList.stroneGoods.gameObject.SetActive(false);
                stoneList.currentIcon = this;
                // Only the clicked slot shows its controls; every other icon hides them.
                for (int i = 0; i < stoneList.icons.Length; i++)
                {
                    stoneList.icons[i].ShowBuy(stoneList.icons[i] == this);
                }
                stoneList.ShowTopStrone(false);
            }
        }
);

        EventListener.Get(iconBtn.gameObject).onClick += delegate (GameObject go) {

            // Every item has a Stone_One handler that hides its frame. The broadcast goes out
            // before this item turns its own frame on.
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Stone_One);
            frameImg.SetActive(true);

        };

        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Stone_One, (eventID, args) => {

            frameImg.SetActive(false);
        });
    }

    /// <summary>
    /// A locked slot shows the unlock flag and price but never the buy button; other states show
    /// the buy button and price. All of these stay hidden while stoneList.isGoods is true.
    /// </summary>
    public void ShowBuy(bool isShow)
    {
        if (currentState == STATE.Lock)
        {
            openFlag.gameObject.SetActive(isShow && !stoneList.isGoods);
            buyBtn.gameObject.SetActive(false);
            priceText.gameObject.SetActive(isShow && !stoneList.isGoods);
        }
        else
        {
            openFlag.gameObject.SetActive(false);
            buyBtn.gameObject.SetActive(isShow && !stoneList.isGoods);
            priceText.gameObject.SetActive(isShow && !stoneList.isGoods);
        }
    }

    public void ShowIcon()
    {
        openFlag.gameObject.SetActive(false);
        buyBtn.gameObject.SetActive(false);
        priceText.gameObject.SetActive(false);
    }

    void Awake()
    {
        gameObject.AddComponent<RectTransform>();
        // Builds the slot from the RuneItem prefab and finds its child parts by path; those names
        // must exist in the prefab.
        GameObject _itemObj = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Parts/RuneItem", false, transform);
        iconBtn = _itemObj.transform.Find("StroneIcon").GetComponent<Button>();
        iconImg = iconBtn.transform.Find("Image").GetComponent<Image>();
        nameText = iconBtn.transform.Find("NameText").GetComponent<Text>();
        frameImg = iconBtn.transform.Find("Frame").gameObject;

        openFlag = _itemObj.transform.Find("OpenFlag").gameObject;
        frameImg.SetActive(false);
        openFlag.SetActive(false);

        // The unlock flag and the buy button share ClickBuy, and currentState decides which
        // request it sends.
        EventListener.Get(openFlag).onClick += new EventListener.VoidDelegate(ClickBuy);

        buyBtn = _itemObj.transform.Find("BuyBtn").GetComponent<Button>();
        EventListener.Get(buyBtn.gameObject).onClick += new EventListener.VoidDelegate(ClickBuy);

        buyText = _itemObj.transform.Find("BuyBtn/Text").GetComponent<Text>();
        priceFlag = _itemObj.transform.Find("BuyBtn/Flag").GetComponent<Image>();
        buyText.text = StringDefine.Rune_Buy;
        priceText = _itemObj.transform.Find("Price").GetComponent<Text>();
        // stoneList is still null here. With isShow false, the && stops before stoneList is read.
        ShowBuy(false);


        // Every item registers this handler, so one outside click resets each slot.
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.OutsideClick, OutClick);
    }

    void OutClick(BroadCastIDEnum eventID, params object[] args)
    {
        if (stoneList.currentIcon != null)
        {
            stoneList.currentIcon.ShowBuy(false);
        }
        // Re-runs the score gating with the stored score, which restores the visibility that
        // ShowBuy(false) and selection changed.
        ScoreUpdate(scoreNum);
        frameImg.SetActive(false);
    }

    public STATE GetState()
    {
        return currentState;
    }

    public void ScoreUpdate(int _scoreNum)
    {
        this.scoreNum = _scoreNum;
        Refresh();
        iconImg.gameObject.SetActive(true);
        // The first slot is gated by score alone; each later slot also needs the one before it to
        // be Rich.
        if (this.runeIdx == 0)
        {
            switch (currentState)
            {
                case STATE.Lock:
                    // Worked example: with an unlock cost of 50 and a score of 30, isPass is
                    // false, so the unlock controls stay hidden and the icon button is disabled.
                    isPass = this.scoreNum >= (int)this.costData["unlock"];
                    ShowBuy(isPass);
                    buyBtn.gameObject.SetActive(false);
                    break;
                case STATE.Idle:
                    isPass = this.scoreNum >= (int)this.costData["buy"];
                    iconImg.gameObject.SetActive(isPass);
                    buyBtn.gameObject.SetActive(isPass && !stoneList.isGoods);
                    priceText.gameObject.SetActive(isPass && !stoneList.isGoods);
                    // Once unlocked, the first slot stays clickable whatever the score; the score
                    // check above only controls the plus icon and the buy controls.
                    isPass = true;
                    break;
                case STATE.Rich:
                    isPass = this.scoreNum >= (int)this.costData["buy"];
                    isPass = true;
                    break;
            }
            iconBtn.enabled = isPass;
        }
        else
        {
            // stoneList.icons must be in slot order, so that icons[runeIdx - 1] is the previous
            // slot.
            STATE state = stoneList.icons[runeIdx - 1].GetState();

            if (state == STATE.Lock || state == STATE.Idle)
            {
                isPass = false;
            }
            else
            {
                switch (currentState)
                {
                    case STATE.Lock:
                        isPass = (int)this.costData["unlock"] <= this.scoreNum;
                        {
                            if (stoneList.icons[runeIdx - 1].GetState() != STATE.Rich)
                            {
                                isPass = false;
                            }
                            // The unlock controls follow the score check, but isPass is then
                            // cleared, so a locked later slot's icon is disabled and unlocking
                            // goes only through the open flag.
                            ShowBuy(isPass);
                            isPass = false;
                        }
                        break;
                    case STATE.Idle:
                        isPass = (int)this.costData["buy"] <= this.scoreNum;
                        // A later empty slot shows its buy controls only when the score covers the
                        // buy cost, yet its icon stays clickable.
                        ShowBuy(isPass);
                        isPass = true;                        

                        break;
                    case STATE.Rich:
                        isPass = (int)this.costData["buy"] <= this.scoreNum;
                        isPass = true;                        
                        break;
                }
            }
            iconBtn.enabled = isPass;
        }

    }



    void ClickBuy(GameObject obj)
    {
        ShowBuy(false);

        switch (currentState)
        {
            case STATE.Lock:
                FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO data = new FIGHT_CS_UNLOCK_RUNE_SLOT_PROTO();
                // The server index is 1-based: runeIdx 2 is sent as 3.
                data.index = runeIdx + 1;
                MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.FIGHT_CS_UNLOCK_RUNE_SLOT, data);
                break;
            case STATE.Idle:
            case STATE.Rich:
                // Marks StoneList as disabled before the buy request; Idle and Rich both send the
                // same buy message.
                stoneList.isItemDisable = true;
                FIGHT_CS_BUY_RUNE_PROTO data2 = new FIGHT_CS_BUY_RUNE_PROTO();
                data2.index = runeIdx + 1;
                MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.FIGHT_CS_BUY_RUNE, data2);
                break;
        }

    }

    private void Refresh()
    {
        // Updates only this slot's visuals from currentState and costData; it neither changes
        // state nor sends anything.
        nameText.text = "";
        iconImg.gameObject.SetActive(true);
        switch (currentState)
        {
            case STATE.Lock:
                priceFlag.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Game_Stone, "jiesuo");
                buyText.text = StringDefine.Rune_Unlock;
                // The price shown depends on the state: the unlock cost while locked, otherwise
                // the buy cost.
                priceText.text = string.Format(StringDefine.Rune_Cost, (int)costData["unlock"]);
                this.gameObject.SetActive(true);
                break;
            case STATE.Idle:
                priceFlag.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Game_Stone, "goumai");
                priceText.text = string.Format(StringDefine.Rune_Cost, (int)costData["buy"]);
                buyText.text = StringDefine.Rune_Buy;
                iconImg.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Game_Stone, "jia");
                // An empty slot shows its plus icon only while the stored score covers the buy
                // cost.
                iconImg.gameObject.SetActive(this.scoreNum >= (int)costData["buy"]);
                break;
            case STATE.Rich:
                priceFlag.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Game_Stone, "tihuan");
                iconImg.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(70, 70);
                priceText.text = string.Format(StringDefine.Rune_Cost, (int)costData["buy"]);
                buyText.text = StringDefine.Rune_Change;
                iconImg.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_Strone, runeid.ToString());
                iconImg.transform.localScale = Vector3.one;
                // Rich uses runeid both for the icon sprite and for the runeStone name.
                nameText.text = MonoSingleton<CSVHelper>.instance.Get_ID_Data("runeStone", runeid)["name"].ToString();
                break;
        }
    }
    /// <summary>
    /// Only sets runeid and the state. The visuals change on the next Refresh, which runs through
    /// ScoreUpdate or an icon click.
    /// </summary>
    public void SetData(FIGHT_SC_RUNE_UPDATE_PROTO data)
    {
        frameImg.SetActive(false);

        // runes is indexed by the 0-based slot. For example, {5, 0, -1} makes slot 0 Rich with
        // rune 5, slot 1 Idle and slot 2 Lock.
        runeid = data.runes[runeIdx];
        if (data.runes[runeIdx] == -1)
        {
            currentState = STATE.Lock;
        }
        else if (data.runes[runeIdx] == 0)
        {
            currentState = STATE.Idle;
        }
        else
        {
            currentState = STATE.Rich;
        }
    }

}
