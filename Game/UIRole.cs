/*
 * Shows a grid of hero skins beside a rotatable preview model, and lets the player unlock skins
 * with pieces and choose the one in use. When the skin is ready, the widgets are found, three
 * server replies are registered and the owned skin ids are requested. That reply fills getIds,
 * builds the grid from the heropiece table and wires drag and click on the preview area. SkinItem
 * cells call back into RefreshRight, which swaps the preview model, cached per skin id in
 * skinObjDic, and shows either the buttons or the piece slider. The filter toggles rebuild the
 * grid through RefreshList from allIds, getIds or lockIds, and the unlock and use replies update
 * those lists and the cells.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using WelvoVo;

public class UIRole : SceneBase {

    /// <summary>
    /// Parent of the preview model; dragging over it rotates the model and clicking it plays the
    /// animation and voice line.
    /// </summary>
    private Transform roleArea;
    private GameObject roleObj;
    private Slider pieceSlider;
    private Text sliderText;
    private Text chatText;
    private Button getButton;
    private Button useButton;
    private GameObject usingObj;

    private Toggle toggleAll;
    private Toggle toggleHad;
    private Toggle toggleLock;

    private GameObject rowItem;
    /// <summary>
    /// Filled in heropiece row order, one id per row, and used as the full list for the All filter
    /// and for computing lockIds.
    /// </summary>
    private List<int> allIds = new List<int>();
    /// <summary>
    /// Owned skin ids: replaced by the server list, then grown by each unlock reply.
    /// </summary>
    private List<int> getIds = new List<int>();
    /// <summary>
    /// Recomputed only when the Lock toggle turns on, and reduced by each unlock reply.
    /// </summary>
    private List<int> lockIds = new List<int>();
    /// <summary>
    /// Cells in grid order, three per row; cell i shows the i-th id of whichever list was last
    /// shown.
    /// </summary>
    private List<SkinItem> itemList;
    /// <summary>
    /// Skin on the right panel. It starts at 0, so the first RefreshRight call with any other id
    /// loads a model.
    /// </summary>
    private int curSkinId;
    /// <summary>
    /// Skin in use before the latest use reply, kept so that reply can clear its equip mark.
    /// </summary>
    private int lastSkinId;
    /// <summary>
    /// Cell last passed to RefreshRight with an item; unlock and use replies pass none, which sets
    /// it to null.
    /// </summary>
    private SkinItem curSkinItem;

    private string roleDir;
    /// <summary>
    /// Cycles 1 to 3 to pick the voice clip. RefreshRight resets it to 0, so the next click plays
    /// clip 1.
    /// </summary>
    private uint roleSoundNum;
    /// <summary>
    /// While true, clicks on the model only animate, with no voice or speech bubble.
    /// </summary>
    private bool underCD = false;
    private Coroutine CDCoroutine;
    private Coroutine TextCoroutine;

    /// <summary>
    /// Preview models keyed by skin id string. A model is hidden when another skin is shown and is
    /// reused when its skin returns.
    /// </summary>
    private Dictionary<string, GameObject> skinObjDic = new Dictionary<string, GameObject>();

    private enum SkinType
    {
        Model,      //模型
        Texture,    //贴图
        Equipment,  //装备
    }

    protected override IEnumerator OnInitSkin() {
        // The path is set before yielding to the base step, so that step already sees it.
        SetMainSkinPath("Prefabs/UI/Weapon/UIRole");

        yield return base.OnInitSkin();
    }

    protected override void OnInitSkinDown() {
        base.OnInitSkinDown();

        // Clearing the cache means every preview model from here on is created fresh by
        // RefreshRight.
        if(skinObjDic.Count != 0)
        {
            skinObjDic.Clear();
        }

        // This first row is the template for cloned rows. Its three cells get SkinItem here, and
        // Instantiate copies those components, which is why InitDisplaySkin uses GetComponent on
        // the clones.
        rowItem = SkinTransform.Find("ScrollView/Viewport/Content/Row").gameObject;
        itemList = new List<SkinItem>();
        itemList.Add(rowItem.transform.GetChild(0).gameObject.AddComponent<SkinItem>());
        itemList.Add(rowItem.transform.GetChild(1).gameObject.AddComponent<SkinItem>());
        itemList.Add(rowItem.transform.GetChild(2).gameObject.AddComponent<SkinItem>());

        roleArea = SkinTransform.Find("Right/RotateArea");
        pieceSlider = SkinTransform.Find("Right/Slider").GetComponent<Slider>();
        sliderText = SkinTransform.Find("Right/Slider/Text").GetComponent<Text>();
        chatText = SkinTransform.Find("Right/Chat/Text").GetComponent<Text>();
        getButton = SkinTransform.Find("Right/GetButton").GetComponent<Button>();
        useButton = SkinTransform.Find("Right/UseButton").GetComponent<Button>();
        usingObj = SkinTransform.Find("Right/Using").gameObject;

        toggleAll = SkinTransform.Find("LeftTop/ToggleAll").GetComponent<Toggle>();
        toggleHad = SkinTransform.Find("LeftTop/ToggleHad").GetComponent<Toggle>();
        toggleLock = SkinTransform.Find("LeftTop/ToggleLock").GetComponent<Toggle>();

        // Each listener passes its own toggle's GameObject, so ToggleClick can branch on the name.
        toggleAll.onValueChanged.AddListener((bool isOn) => { ToggleClick(isOn, toggleAll.gameObject); });
        toggleHad.onValueChanged.AddListener((bool isOn) => { ToggleClick(isOn, toggleHad.gameObject); });
        toggleLock.onValueChanged.AddListener((bool isOn) => { ToggleClick(isOn, toggleLock.gameObject); });

        // Ids of the three replies that NetBackcall handles.
        int[] recvMsgArray = new int[]
        {            
            (int)Net_Event.LOGIC_SC_GET_OWN_SKIN_RET,
            (int)Net_Event.LOGIC_SC_UNLOCK_SKIN_RET,
            (int)Net_Event.LOGIC_SC_USE_SKIN_RET,
        };

        SetNetRec(recvMsgArray);

        //请求皮肤列表
        MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.LOGIC_CS_GET_OWN_SKIN, new LOGIC_CS_GET_OWN_SKIN_PROTO());
    }

    protected override void NetBackcall(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch (nMessageID)
        {
            case (int)Net_Event.LOGIC_SC_GET_OWN_SKIN_RET:
                {
                    LOGIC_SC_GET_OWN_SKIN_RET_PROTO proto = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_OWN_SKIN_RET_PROTO>(pBuffer, nSize);
                    // The server list replaces getIds; later unlock replies add to this same list.
                    getIds = proto.skin_id_list;
                    InitDisplaySkin();

                    // Both handlers read roleObj when they fire, so they act on whichever model
                    // RefreshRight made current. Dragging turns the model about its up axis,
                    // opposite to the horizontal delta.
                    EventListener.Get(roleArea.gameObject).onDrag += (delta) => { roleObj.transform.Rotate(Vector3.up, -delta.x); };
                    EventListener.Get(roleArea.gameObject).onClick += (go) =>
                    {
                        Entity et = roleObj.GetComponent<Entity>();
                        et.PlayAni("Fight");

                        // Every click plays Fight. The voice and bubble run only when no cooldown
                        // is active and the model name lacks Rabbit.
                        if (!underCD && !roleObj.name.Contains("Rabbit"))
                        {
                            underCD = true;
                            // underCD clears after 15 seconds, so clicks within that time only
                            // animate.
                            CDCoroutine = StartCoroutine(MainManager.DelayFun(() => { underCD = false; }, 15.0f));

                            // The count cycles 1, 2, 3, 1: from 3, the increment gives 4 and the
                            // count wraps to 1.
                            roleSoundNum++;
                            if (roleSoundNum > 3)
                                roleSoundNum = 1;

                            et.audioManager.PlaySound((int)AudioType.MouthCannon, "Sounds/Character/" + roleDir + "/mouth" + roleSoundNum);

                            chatText.transform.parent.Show();
                            // Scans this model's roleSound rows for the one whose id ends in the
                            // current count; for example, id 1012 % 10 = 2 matches clip 2. With no
                            // match, the bubble keeps its previous text.
                            List<CSVLine> data = MonoSingleton<CSVHelper>.instance.GetList("roleSound", "model", roleDir);
                            for (int i = 0; i < data.Count; i++)
                            {
                                if ((int)data[i]["id"] % 10 == roleSoundNum)
                                {
                                    chatText.text = data[i]["desc"].ToString();
                                    break;
                                }
                            }
                            TextCoroutine = StartCoroutine(MainManager.DelayFun(() => { chatText.transform.parent.Hide(); }, et.audioManager.GetCharacterLength()));
                        }
                    };
                    break;
                }
            case (int)Net_Event.LOGIC_SC_UNLOCK_SKIN_RET:
                {
                    LOGIC_SC_UNLOCK_SKIN_RET_PROTO proto = ProtobufHelper.ToProtoBuf<LOGIC_SC_UNLOCK_SKIN_RET_PROTO>(pBuffer, nSize);
                    // Moving the id into getIds makes IsHaveSkin true for it, so RefreshRight
                    // shows the use button instead of the slider.
                    lockIds.Remove(proto.skin_id);
                    getIds.Add(proto.skin_id);
                    MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.WeaponLevelUp, new object[] { proto.skin_id });
                    // Under "All" the grid keeps its cells and only the current cell's grey
                    // material is removed. Under any other filter the grid is rebuilt from
                    // the list shown by the selected filter.
                    if (toggleAll.isOn)
                    {
                        // When proto.skin_id equals curSkinId, RefreshRight keeps the model and
                        // only redraws the buttons.
                        RefreshRight(proto.skin_id);
                        curSkinItem.ImageDefault();
                    }
                    else
                    {
                        RefreshRight(proto.skin_id);
                        // With Had on, the grid is rebuilt from getIds; otherwise from lockIds,
                        // which no longer holds the unlocked id.
                        RefreshList(toggleHad.isOn ? getIds : lockIds);
                    }
                    break;
                }
            case (int)Net_Event.LOGIC_SC_USE_SKIN_RET:
                {
                    LOGIC_SC_USE_SKIN_RET_PROTO proto = ProtobufHelper.ToProtoBuf<LOGIC_SC_USE_SKIN_RET_PROTO>(pBuffer, nSize);
                    // Clears the equip mark on the cell that still holds the previously used id.
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        if (itemList[i].SkinId == lastSkinId)
                        {
                            itemList[i].CancelSkin();
                            break;
                        }
                    }
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        // Only a visible cell is marked, because hidden cells beyond the current
                        // list can keep old ids.
                        if (itemList[i].SkinId == proto.skin_id && itemList[i].gameObject.activeSelf)
                        {
                            itemList[i].UseSkin();
                            break;
                        }
                    }
                    RefreshRight(proto.skin_id);
                    // Stored after the refresh, so the next use reply clears this skin's mark.
                    lastSkinId = proto.skin_id;

                    break;
                }
        }
    }

    /// <summary>
    /// 初始显示的皮肤
    /// </summary>
    private void InitDisplaySkin()
    {
        // Row order here sets both cell order and allIds order.
        List<CSVLine> data = MonoSingleton<CSVHelper>.instance.SelectFrom("heropiece").ToList();
        // Up to three skins fit the template row, so no rows are cloned.
        if (data.Count > 3)
        {
            // One row already exists, so ceil(count/3) - 1 more are cloned. With 8 skins:
            // ceil(8/3) = 3 rows, 2 clones. On the last clone, 8 % 3 = 2 cells are kept and the
            // third is hidden. A remainder of 0 falls to the full-row branch, which then also runs
            // on the last clone.
            for (int i = 0; i < Mathf.CeilToInt(data.Count / 3f) - 1; i++)
            {
                GameObject row = Instantiate(rowItem, rowItem.transform.parent);
                row.transform.SetAsLastSibling();
                if (i == Mathf.CeilToInt(data.Count / 3f) - 2 && data.Count % 3 != 0)
                {
                    if (data.Count % 3 == 1)
                    {
                        itemList.Add(row.transform.GetChild(0).GetComponent<SkinItem>());
                        row.transform.GetChild(1).Hide();
                        row.transform.GetChild(2).Hide();
                    }
                    else if (data.Count % 3 == 2)
                    {
                        itemList.Add(row.transform.GetChild(0).GetComponent<SkinItem>());
                        itemList.Add(row.transform.GetChild(1).GetComponent<SkinItem>());
                        row.transform.GetChild(2).Hide();
                    }
                }
                else
                {
                    itemList.Add(row.transform.GetChild(0).GetComponent<SkinItem>());
                    itemList.Add(row.transform.GetChild(1).GetComponent<SkinItem>());
                    itemList.Add(row.transform.GetChild(2).GetComponent<SkinItem>());
                }
            }
        }

        // Each cell gets a heropiece id. Unowned skins turn grey. Only the skin in use is marked
        // equipped and selected, shown on the right, and copied into lastSkinId.
        for (int i = 0; i < data.Count; i++)
        {
            itemList[i].SetID(data[i]["id"].ToString());
            allIds.Add(itemList[i].SkinId);
            if (IsHaveSkin(itemList[i].SkinId))
            {
                if (IsUseSkin(itemList[i].SkinId))
                {
                    itemList[i].UseSkin();
                    itemList[i].SelectSkin();
                    lastSkinId = UserData.instance.skin;
                    RefreshRight(itemList[i].SkinId, itemList[i]);
                }
            }
            else
                itemList[i].ImageGray();
        }
    }   

    /// <summary>
    /// Puts the given ids into the first skinIds.Count cells, restores each cell's equip, grey and
    /// selection state, and hides the remaining cells and trailing rows. Example: 8 cells in 3 rows
    /// and a list of 4 ids. Cells 4 to 7 hide, rows 0 and 1 show, and delta = 3 - 2 = 1, so the
    /// last row hides.
    /// </summary>
    public void RefreshList(List<int> skinIds)
    {
        for (int i = 0; i < skinIds.Count; i++)
        {
            itemList[i].gameObject.Show();
            itemList[i].SetID(skinIds[i].ToString());
            if (IsHaveSkin(itemList[i].SkinId))
            {
                if (IsUseSkin(itemList[i].SkinId))
                {
                    itemList[i].UseSkin();
                }
                else
                {
                    itemList[i].CancelSkin();
                }
                itemList[i].ImageDefault();
            }
            else
            {
                itemList[i].CancelSkin();
                itemList[i].ImageGray();
            }
            // Selection follows curSkinId, so the highlighted skin stays highlighted across
            // filters.
            if (itemList[i].SkinId == curSkinId)
                itemList[i].SelectSkin();
            else
                itemList[i].UnSelectSkin();
        }

        for (int i = skinIds.Count; i < itemList.Count; i++)
        {
            itemList[i].gameObject.Hide();
        }

        // Row counts come from the cells in itemList, three per row; rows are hidden from the end
        // of the content.
        int delta = Mathf.CeilToInt(itemList.Count / 3f) - Mathf.CeilToInt(skinIds.Count / 3f);
        for (int i = 0; i < Mathf.CeilToInt(skinIds.Count / 3f); i++)
        {
            rowItem.transform.parent.GetChild(i).Show();
        }

        for (int i = 0; i < delta; i++)
        {
            rowItem.transform.parent.GetChild(rowItem.transform.parent.childCount - 1 - i).Hide();
        }
    }

    /// <summary>
    /// Shows one skin on the right panel. For a new id it hides the old model, resets the voice
    /// state, stops a showing bubble, and reuses the cached model or creates one. It then always
    /// redraws the buttons and piece slider for that id's owned and in-use state.
    /// </summary>
    public void RefreshRight(int id, SkinItem item = null)
    {
        if (curSkinId != id )
        {
            if (curSkinItem != null)
            {
                curSkinItem.UnSelectSkin();
                roleObj.Hide();
            }
            curSkinItem = item;
            curSkinId = id;

            CSVLine data = MonoSingleton<CSVHelper>.instance.Get_ID_Data("heropiece", id);
            // The heropiece row's u_id leads to the hero row, whose modelDir names both the voice
            // clip folder and the roleSound key.
            roleDir = MonoSingleton<CSVHelper>.instance.Get_ID_Data("hero", (int)data["u_id"])["modelDir"].ToString();
            roleSoundNum = 0;
            underCD = false;
            // Stopping both timers while the bubble shows keeps the old skin's timers from hiding
            // the new bubble or clearing the cooldown later.
            if (chatText.transform.parent.gameObject.activeSelf)
            {
                chatText.transform.parent.Hide();

                StopCoroutine(CDCoroutine);
                StopCoroutine(TextCoroutine);
                CDCoroutine = null;
                TextCoroutine = null;
            }

            // Models are cached by id string, so returning to a skin reuses its hidden model.
            if (skinObjDic.ContainsKey(id.ToString()))
            {
                roleObj = skinObjDic[id.ToString()];
                roleObj.Show();
            }
            else
            {
                roleObj = MonoSingleton<EntityManager>.instance.CreateModel(EntityType.HERO, (int)data["u_id"], 0);
                roleObj.transform.SetParent(roleArea);
                // A fixed local position, a half turn about Y and a 700x scale place the model
                // inside roleArea.
                roleObj.transform.localPosition = new Vector3(-9, -209, -300);
                roleObj.transform.localRotation = Quaternion.Euler(0, 180, 0);
                roleObj.transform.localScale = new Vector3(700, 700, 700);

                skinObjDic.Add(id.ToString(), roleObj);
            }                
        }
        if (IsHaveSkin(id))
        {
            getButton.gameObject.Hide();
            pieceSlider.gameObject.Hide();

            if (IsUseSkin(id))
            {
                usingObj.Show();
                useButton.gameObject.Hide();
            }
            else
            {
                usingObj.Hide();
                useButton.gameObject.Show();
            }
        }
        else
        {
            useButton.gameObject.Hide();
            usingObj.Hide();

            getButton.gameObject.Show();
            pieceSlider.gameObject.Show();

            // The slider shows owned pieces over needed pieces, clamped to 1. A missing or empty
            // need_num counts as 0 and shows a full bar. Example: 3 of 10 gives 0.3 with text
            // 3/10; 12 of 10 gives 1 with text 12/10.
            CSVLine heroPieceData = MonoSingleton<CSVHelper>.instance.Get_ID_Data("heropiece", id);

            //碎片数量
            float haveNum = BagData.instance.GetNum((int)heroPieceData["mat_id"]);
            float needNum = 0;
            if (heroPieceData["need_num"] != null && !string.IsNullOrEmpty(heroPieceData["need_num"].ToString()))
                needNum = (int)heroPieceData["need_num"];

            if (needNum == 0)
                pieceSlider.value = 1;
            else
                pieceSlider.value = haveNum / needNum > 1 ? 1 : haveNum / needNum;

            sliderText.text = (int)haveNum + "/" + (int)needNum;
        }
    }

    /// <summary>
    /// A skin is owned when its id is in getIds.
    /// </summary>
    private bool IsHaveSkin(int id)
    {
        if (getIds.Contains(id))
            return true;
        else
            return false;
    }

    /// <summary>
    /// Only the single id stored in UserData.instance.skin counts as in use.
    /// </summary>
    private bool IsUseSkin(int id)
    {
       return UserData.instance.skin == id;
    }   

    private void ToggleClick(bool isOn, GameObject obj)
    {
        // Events with isOn false do nothing, so only the toggle that turns on rebuilds the grid.
        if (isOn)
        {
            switch (obj.name)
            {
                case "ToggleAll":
                    RefreshList(allIds);
                    break;
                case "ToggleHad":
                    RefreshList(getIds);
                    break;
                case "ToggleLock":
                    // Rebuilt as allIds minus getIds on every switch, keeping allIds order.
                    lockIds.Clear();
                    for (int i = 0; i < allIds.Count; i++)
                    {
                        if (!getIds.Contains(allIds[i]))
                            lockIds.Add(allIds[i]);
                    }
                    RefreshList(lockIds);
                    break;
            }
        }
    }

	/// <summary>
	/// Both requests send curSkinId, the skin on the right panel, and their results arrive through
	/// NetBackcall.
	/// </summary>
	protected override void OnClick(GameObject click)
    {
        switch (click.name)
        {
            case "CloseBtn":
                MonoSingleton<WindowManager>.instance.CloseCurrent();
                break;
            case "GetButton":
                LOGIC_CS_UNLOCK_SKIN_PROTO proto = new LOGIC_CS_UNLOCK_SKIN_PROTO();
                proto.skin_id = curSkinId;
                MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.LOGIC_CS_UNLOCK_SKIN, proto);
                break;
            case "UseButton":
                LOGIC_CS_USE_SKIN_PROTO proto2 = new LOGIC_CS_USE_SKIN_PROTO();
                proto2.skin_id = curSkinId;
                MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.LOGIC_CS_USE_SKIN, proto2);
                break;
        }
    }
}

/// <summary>
/// One grid cell. It holds its skin id, icon, equip mark and selection frames, and forwards icon
/// clicks to the UIRole of the current scene.
/// </summary>
public class SkinItem : MonoBehaviour
{
    public int SkinId { get; private set; }

    private Image icon;
    private GameObject equip;
    private GameObject selected;
    private GameObject unselected;

    private UIRole uIRole;

    private void Awake()
    {
        icon = transform.Find("Icon").GetComponent<Image>();
        equip = transform.Find("equip").gameObject;
        selected = transform.Find("selected").gameObject;
        unselected = transform.Find("unselected").gameObject;
        // Looked up once, so the cell reports to the UIRole that was current when it woke.
        uIRole = MonoSingleton<WindowManager>.instance.GetCurrentScene().GetComponent<UIRole>();

        EventListener.Get(icon.gameObject).onClick += ClickItem;
    }

    public void SetID(string id)
    {
        SkinId = int.Parse(id);
        // Awake does not run on an inactive cell, so the icon is looked up here if it is still
        // missing.
        if (icon == null)
        {
            icon = transform.Find("Icon").GetComponent<Image>();
        }
        icon.overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/Role/" + id, false);
        icon.SetNativeSize();
    }

    private void ClickItem(GameObject go)
    {
        // The cell selects itself first; RefreshRight then unselects the previous cell only when
        // the id changes.
        SelectSkin();
        uIRole.RefreshRight(SkinId, this);
    }

    public void UseSkin()
    {
        equip.Show();
    }

    public void CancelSkin()
    {
        equip.Hide();
    }

    public void SelectSkin()
    {
        selected.Show();
        unselected.Hide();
    }

    public void UnSelectSkin()
    {       
        selected.Hide();
        unselected.Show();
    }

    public void ImageGray()
    {
        icon.material = MonoSingleton<ResourceManager>.instance.Load<Material>("Materials/grey", false);
    }

    public void ImageDefault()
    {
        // A null material returns the Image to its default material, undoing ImageGray.
        icon.material = null;
    }
}
