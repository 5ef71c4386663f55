/*
 * Shows the player's bag in a four-column list with three tabs: all items, props and
 * illustrations. Clicking a cell moves the highlight frame to it and fills the DescNode detail
 * pane. The use button then opens another window, chosen from the selected item's id or
 * effectType. A tab click clears the highlight, restyles the tabs through TypeCall and calls
 * RefreshData, which reloads the list from BagData and hides the pane when the selection is no
 * longer listed.
 */
using System.Collections;
using System.Collections.Generic;
using WelvoVo;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BagPanel : SceneBase
{
    public DynamicInfinityListRenderer DI;
    private Dictionary<string, Button> typeBtns;
    private DescNode descNode;
    /// <summary>
    /// Last selected cell data. Only SetCurrentData assigns it, and both the use button and
    /// RefreshData read it.
    /// </summary>
    private BagCellData curretnData;
    private int currentType;
    /// <summary>
    /// Cell whose frame is lit. Its frame is switched off before another cell replaces it, so at
    /// most one frame shows.
    /// </summary>
    private BagItem curretnItem;

    private List<BagCellData> data = new List<BagCellData>();
    private List<IllustrationsData> illData = new List<IllustrationsData>();
    protected override IEnumerator OnInitSkin()
    {
        titleName = StringDefine.Title_Bag;
        isShowMoney = true;
        SetMainSkinPath("Prefabs/Panel/BagPanel");
        yield return base.OnInitSkin();
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        BagData.instance.bagPanel = this;
        descNode = SkinTransform.Find("Desc").gameObject.AddComponent<DescNode>();
        DI = SkinTransform.Find("ScrollBg/Scroll View/List").GetComponent<DynamicInfinityListRenderer>();
        DI.ColumnCount = 4;
        // Cell click handler: clears the previous cell's frame, lights the clicked one and passes
        // its BagCellData to the detail pane.
        DI.InitRendererList<BagItem>((item) =>
        {
            if (curretnItem != null)
            {
                curretnItem.ShowFrame = false;
            }
            curretnItem = (BagItem)item;
            curretnItem.ShowFrame = true;
            SetCurrentData(item.GetData<BagCellData>());
        });
        typeBtns = new Dictionary<string, Button>();
        // Tabs are named TypeBtn_0 to TypeBtn_2, and OnClick parses the number after the
        // underscore back into currentType, so the names must keep that form.
        for (int i = 0; i < 3; i++)
        {
            Button b = SkinTransform.Find("TypeBtn_"+i).GetComponent<Button>();
            typeBtns.Add("TypeBtn_" + i, b);
        }

        currentType = 0;
        CommonTools.SetGroupButton(typeBtns, "TypeBtn_" + currentType, TypeCall);

        RefreshData();
    }

    protected override void OnClick(GameObject click)
    {
        base.OnClick(click);
        // Names are split on underscores, e.g. "TypeBtn_2" gives ["TypeBtn", "2"] and selects tab
        // 2. A name without an underscore gives one element, which is all the switch reads.
        string[] strs = click.name.Split('_');
        switch (strs[0])
        {
            case "UseBtn":
                // Expects a selected cell, since only a cell click sets curretnData. The id checks
                // run before the effectType checks, so an item with id 5000 opens BgmMain whatever
                // its effectType; other effect types do nothing.
                if (curretnData.id == 6000)
                {
                        WindowManager.instance.CloseCurrent();
                        PanelManager.instance.ShowPanel(PanelType.LotteryPanel);
                }
                else if (curretnData.id == 5000)
                {
                        WindowManager.instance.SwitchUI(WindowType.BgmMain);
                }
                else if (curretnData.effectType == 2)
                {
                        WindowManager.instance.SwitchUI(WindowType.UIRole);
                }
                else if(curretnData.effectType == 3)
                {
                        WindowManager.instance.SwitchUI(WindowType.WeaponMainUI);
                }
                else if (curretnData.effectType == 4)
                {
                        WindowManager.instance.SwitchUI(WindowType.Expression);
                }
                break;
            case "CloseBtn":
                WindowManager.instance.CloseCurrent();
                break;
            case "TypeBtn":
                currentType = int.Parse(strs[1]);
                if (curretnItem != null)
                {
                    curretnItem.ShowFrame = false;
                }
                CommonTools.SetGroupButton(typeBtns, "TypeBtn_" + currentType, TypeCall);
                RefreshData();
                break;
        }
    }

    public void RefreshData()
    {
        data.Clear();
        illData.Clear();
        // Tabs 0 and 1 use 15x10 spacing, while tab 2 lists illustrations with 25 vertical
        // spacing. The second check is if/else if, so tab 0 matches only the first block.
        if (currentType == 0)
        {
            data = BagData.instance.GetData();
            DI.SpacingSize = new Vector2(15,10);
            DI.SetData(data);
        }
        if (currentType == 1)
        {
            data = BagData.instance.GetPropData();
            DI.SpacingSize = new Vector2(15, 10);
            DI.SetData(data);
        }
        else if (currentType == 2)
        {
            illData = BagData.instance.GetIllustrationsData();
            DI.SpacingSize = new Vector2(15, 25);
            DI.SetData(illData);
        }
        DI.RefreshData();

        // On tab 2, data stays empty after the Clear, so IndexOf returns -1 and the detail pane is
        // always hidden there.
        if (data.IndexOf(curretnData) == -1)
        {
            descNode.SetData(null);
        }
    }

    /// <summary>
    /// Called with a tab's transform: true hides its useFlag and applies the first text color,
    /// false shows useFlag and applies the second.
    /// </summary>
    void TypeCall(Transform _tf, bool _b)
    {
        _tf.Find("useFlag").gameObject.SetActive(!_b);
        _tf.Find("Text").GetComponent<Text>().color = _b ? new Color(0.14117648f, 0.24313726f, 0.4f) : new Color(0.54509807f, 0.23529412f, 0.101960786f);
    }

    public void SetCurrentData(BagCellData _data)
    {
        curretnData = _data;
        descNode.SetData(curretnData);
    }
    /// <summary>
    /// Detail pane added at runtime to the Desc child. Awake caches its child widgets, so SetData
    /// relies on Awake having run first.
    /// </summary>
    class DescNode : MonoBehaviour
    {
        Button useBtn;
        Text descText;
        Image descIcon;
        Text nameText;
        BagCellData data;
        Image frameImg;

        void Awake()
        {
            frameImg = transform.Find("Frame").gameObject.GetComponent<Image>();
            useBtn = transform.Find("UseBtn").gameObject.GetComponent<Button>();
            descText = transform.Find("DescText").gameObject.GetComponent<Text>();
            nameText = transform.Find("NameText").gameObject.GetComponent<Text>();
            descIcon = transform.Find("Frame/Icon").gameObject.GetComponent<Image>();
        }

        public void SetData(BagCellData itemData)
        {
            // A null item hides the pane and returns early, leaving the earlier fields untouched.
            gameObject.SetActive(itemData != null);
            if (itemData == null)
            {
                return;
            }
            data = itemData;
            frameImg.overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Frame, data.frame);
            descText.text = data.desc;
            nameText.text = data.name;
            // Kind 0 shows the use button and loads a reward icon by iconID. Kind 2 swaps in a
            // stone frame at native size, scales it to 0.9 and loads a skill icon by path.
            useBtn.gameObject.SetActive(data.kind == 0);
            if(data.kind == 0)
            {
                descIcon.overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Icon_Reward, data.iconID.ToString());
            }
            else if(data.kind == 2)
            {
                frameImg.overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Frame_Stone, "dikuang1");
                frameImg.SetNativeSize();
                frameImg.transform.localScale = new Vector3(0.9f, 0.9f, 0);
                descIcon.overrideSprite = ResourceManager.instance.Load<Sprite>("Image/Skill/SkillIcon/" + data.iconID);
                descIcon.SetNativeSize();
            }
        }
    }
}
