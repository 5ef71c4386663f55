/*
 * Implements a rune browsing panel. When the skin loads, it reads every "runeStone" CSV row and
 * sorts the rows into two lists by stoneType, then fills a four-column recycled list with RuneItem
 * renderers. Two tab buttons choose which list is shown. The selected row is described by a
 * DescNode, and its pin button calls back into SetTopID. The pinned id is saved in PlayerPrefs
 * under a key per user dbid. SetTopID must run after both lists are built, because it sorts and
 * reorders maxList and then rebinds the list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class RunePanel : SceneBase
{
    private Text explain;
    private Dictionary<string, Button> typeBtns;
    private List<CSVLine> maxList;
    private List<CSVLine> minList;
    private DynamicInfinityListRenderer DI;
    private int currentType;
    private DescNode descNode;
    private RuneItem currentItem;
    /// <summary>
    /// Holds the pinned row's id as a string, compared with each row's id through ToString. It
    /// stays empty until OnInitSkinDown reads or picks a value.
    /// </summary>
    public string topID = string.Empty;



    protected override IEnumerator OnInitSkin()
    {
        titleName = StringDefine.Title_Rune;
        isShowMoney = true;
        SetMainSkinPath("Prefabs/Panel/RunePanel");
        yield return base.OnInitSkin();
    }

    /// <summary>
    /// Saves the pin, sorts maxList back into ascending id order, and moves the pinned row to the
    /// front. With ids 5, 2, 9 and topID "9", the order becomes 2, 5, 9 and then 9, 2, 5. Sorting
    /// first puts an earlier pinned row back in its id position.
    /// </summary>
    public void SetTopID(string _id)
    {
        topID = _id;
        // The key includes the user's dbid, so each account keeps its own pin.
        PlayerPrefs.SetString("StoneTop" + UserData.instance.dbid, topID);
        maxList.Sort((a, b) =>
        {
            if ((int)a["id"] > (int)b["id"])
                return 1;
            else if ((int)a["id"] < (int)b["id"])
                return -1;
            else
                return 0;
        });
        // If topID matches no row in maxList, the list keeps plain id order.
        CSVLine top = maxList.Find(s => s["id"].ToString().Equals(topID));
        if (top != null)
        {
            maxList.Remove(top);
            maxList.Insert(0, top);
        }
        // Clears the old highlight, because RefreshData rebinds items and hides the description.
        if (currentItem != null) 
            currentItem.ShowSelect = false;
        RefreshData();
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        object[] args = pageArgs;
        maxList = new List<CSVLine>();
        minList = new List<CSVLine>();
        maxList = new List<CSVLine>();
        // Rows with stoneType 0 or above 3 are dropped. Type 3 goes to maxList, and any other
        // remaining value, such as 1 or 2, goes to minList.
        var data = MonoSingleton<CSVHelper>.instance.SelectFrom("runeStone").ToList();
        for (int i = 0; i < data.Count; i++)
        {
            if ((int)data[i]["stoneType"] == 0)
                continue;
            if ((int)data[i]["stoneType"] > 3)
                continue;
            if ((int)data[i]["stoneType"] == 3)
                maxList.Add(data[i]);
            else
                minList.Add(data[i]);
        }

        // DescNode is added at runtime and given this panel before any callback can reach it.
        descNode = SkinTransform.Find("Desc").gameObject.AddComponent<DescNode>();
        descNode.panel = this;
        DI = SkinTransform.Find("ScrollBg/Scroll View/List").GetComponent<DynamicInfinityListRenderer>();
        DI.ColumnCount = 4;
        // The first callback handles a click and moves the highlight. The second runs as each item
        // is bound and highlights the item whose id equals topID, showing its description.
        DI.InitRendererList<RuneItem>((item) => 
        {
            if (currentItem != null)
                currentItem.ShowSelect = false;
            currentItem = (RuneItem)item;
            currentItem.ShowSelect = true;
            descNode.SetData(item.GetData<CSVLine>());
        },(item) => 
        {
            var data0 = item.GetData<CSVLine>();
            if (data0["id"].ToString().Equals(topID))
            {
                currentItem = (RuneItem)item;
                currentItem.ShowSelect = true;
                descNode.SetData(item.GetData<CSVLine>());
            }
        });
        typeBtns = new Dictionary<string, Button>();
        // Expects objects named TypeBtn_0 and TypeBtn_1. The index equals currentType, where 0
        // shows maxList and 1 shows minList.
        for (int i = 0; i < 2; i++)
        {
            var btn = SkinTransform.Find("TypeBtn_" + i).GetComponent<Button>();
            typeBtns.Add("TypeBtn_" + i, btn);
        }
        currentType = 0;
        CommonTools.SetGroupButton(typeBtns, "TypeBtn_" + currentType, TypeCall);
        // With no stored pin, it takes the first stoneType 3 row from GetList, so _max[0] needs at
        // least one such row.
        string top = PlayerPrefs.GetString("StoneTop" + UserData.instance.dbid);
        if (string.IsNullOrEmpty(top))
        {
            var _max = MonoSingleton<CSVHelper>.instance.GetList("runeStone", "stoneType", 3);
            top = _max[0]["id"].ToString();
        }
            SetTopID(top);
    }
    /// <summary>
    /// Styles a tab: _b true hides useFlag and applies the first color, and false shows useFlag and
    /// applies the second color.
    /// </summary>
    void TypeCall(Transform _tf, bool _b)
    {
        _tf.Find("useFlag").gameObject.SetActive(!_b);
        _tf.Find("Text").GetComponent<Text>().color = _b ? new Color(36f / 255, 62f / 255, 102f / 255) : new Color(139f / 255, 60f / 255, 26f / 255);
    }
    void RefreshData()
    {
        // Binds whichever list the current tab selects, then hides the description until something
        // is selected again.
        DI.SetData(currentType == 0 ? maxList : minList);
        DI.RefreshData();
        descNode.SetData(null);
    }
    protected override void OnClick(GameObject click)
    {
        base.OnClick(click);
        // "TypeBtn_1" splits into "TypeBtn" and "1", which gives currentType 1. Other names reach
        // no case here.
        string[] objName = click.name.Split('_');

        switch (objName[0])
        {
            case "TypeBtn":
                currentType = int.Parse(objName[1]);
                CommonTools.SetGroupButton(typeBtns, "TypeBtn_" + currentType, TypeCall);
                if (currentItem != null)
                    currentItem.ShowSelect = false;
                RefreshData();
                break;
            case "CloseBtn":
                MonoSingleton<WindowManager>.instance.CloseCurrent();
                break;
        }
    }

    /// <summary>
    /// A renderer for one rune cell. A click passes this item to the base's OnSelectHandler.
    /// </summary>
    class RuneItem : DynamicInfinityItem
    {
        private CSVLine data;
        private GameObject SelectFlag;
        private Image icon;
        private Text nameText;
        /// <summary>
        /// A write-only property that toggles the SelectFlag child.
        /// </summary>
        public bool ShowSelect 
        {
            set
            {
                SelectFlag.SetActive(value);
            }
        }
        protected virtual void Awake()
        {
            icon = transform.Find("Icon").GetComponent<Image>();
            nameText = transform.Find("Name").GetComponent<Text>();
            SelectFlag = transform.Find("SelectFlag").gameObject;

            gameObject.GetComponent<Button>().onClick.AddListener(() =>
            {
                OnSelectHandler(this);
            });
        }

        public override void SetData(object _data)
        {
            base.SetData(_data);
            data = (CSVLine)_data;
            nameText.text = (string)data["name"];
            // Loads the icon from the rune atlas, keyed by the row id as a string.
            icon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_Rune, data["id"].ToString());
        }
    }

    //当前符文
    class DescNode : MonoBehaviour
    {
        /// <summary>
        /// The owning panel, assigned when the component is added and used by the pin button.
        /// </summary>
        public RunePanel panel;
        private Text descText;
        private Image descIcon;
        private Text nameText;
        private CSVLine data;

        private Image[] composeFrame = new Image[3];
        private Image[] composeIcon = new Image[3];
        private Text[] composeName = new Text[3];
        private GameObject composeNode;
        private Button topBtn;
        private void Awake()
        {
            descIcon = transform.Find("FrameBg/Icon").gameObject.GetComponent<Image>();
            nameText = transform.Find("NameBg/NameText").gameObject.GetComponent<Text>();
            descText = transform.Find("DescText").gameObject.GetComponent<Text>();
            composeNode = transform.Find("Compose").gameObject;
            composeNode.gameObject.SetActive(false);
            topBtn = transform.Find("TopBtn").GetComponent<Button>();
            // Pins the data from the most recent non-null SetData call.
            topBtn.onClick.AddListener(() =>
            {
                panel.SetTopID(data["id"].ToString());
            });
                
        }

        public void SetData(CSVLine itemData)
        {
            // A null argument hides the node and keeps the previous data.
            gameObject.SetActive(itemData != null);
            if (itemData == null)
                return;
            data = itemData;
            // The pin button only appears for stoneType 3 and is hidden when the shown rune is
            // already pinned.
            topBtn.gameObject.SetActive(!panel.topID.Equals(data["id"].ToString()) && (int)data["stoneType"] == 3);
            descText.text = (string)data["desc"];
            // Type 4 text is aligned top-left, and every other type is centered.
            if ((int)data["stoneType"] == 4)
            {
                descText.alignment = TextAnchor.UpperLeft;
            }
            else
            {
                descText.alignment = TextAnchor.MiddleCenter;
            }
            nameText.text = (string)data["name"];
            descIcon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_Rune, data["id"].ToString());
        }
    }
}
