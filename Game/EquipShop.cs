/*
 * Equipment shop screen: it builds its UI from the EquipShop prefab, then routes clicks by the
 * prefix of the clicked object's name. It switches between a shop page (category buttons, item
 * list with recipe lines, description) and a personal page showing player attributes.
 * EquipManager.IsShowPlayerInfo is kept in step with the page, because click handling and OnEnable
 * read that flag. The category comes from the first page argument and is stored as a string index
 * in currentType; it drives the highlighted category button and what EquipGoods lists. Gold
 * refreshes on Player_Money_Change broadcasts.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EquipShop : SceneBase
{
    private int CurrPageNum; // 当前的地图分页索引
    private Dictionary<string, Button> Page_GroupBtn; // 页签按钮组
    private Dictionary<string, Button> type_GroupBtn; // 类型按钮组
    private Dictionary<string, Button> hold_GroupBtn; // 已有装备按钮组
    private Transform leftNode;
    private Text moneyText; // 玩家拥有的金币
    private EquipPersonal equipPersonal;
    private EquipDescribe equipDesc;
    private EquipGoods equipGoods;
    private PlayerAttribute playerAttribute;
    private string currentType; // 记录当前的商店栏目
    /// <summary>
    /// Lets OnEnable skip its first shop-page enable. Later enables of the shop page re-select the
    /// category.
    /// </summary>
    private bool isFrist = true;

    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/Equip/EquipShop");
        yield return base.OnInitSkin();
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        bgNode = this.SkinTransform.Find("bgImage");
        // pageArgs[0] must hold a category number, which becomes the TypeBtn_ suffix selected
        // later; for example "2" selects TypeBtn_2.
        currentType = pageArgs[0].ToString();
        Page_GroupBtn = new Dictionary<string, Button>();
        Button[] topBtn = SkinTransform.Find("TopBg").GetComponentsInChildren<Button>();
        for (int i = 0; i < topBtn.Length; i++)
        {
            Page_GroupBtn.Add(topBtn[i].name, topBtn[i]);
        }

        type_GroupBtn = new Dictionary<string, Button>();
        hold_GroupBtn = new Dictionary<string, Button>();
        leftNode = SkinTransform.Find("LeftNode");
        moneyText = SkinTransform.Find("LeftNode/MoneyBg/MoneyText").GetComponent<Text>();
        moneyText.text = MonoSingleton<EquipData>.instance.CurrGold.ToString();
        // CreateLeftBtns reads currentType, so it must come after currentType is set.
        CreateLeftBtns();
        equipPersonal = SkinTransform.Find("BottonBg/HaveEquipGroup").GetComponent<EquipPersonal>();
        // Replaces the dictionary created above with the one EquipPersonal built, so both classes
        // share a single button map.
        hold_GroupBtn = equipPersonal.GetBtns();
        equipGoods = SkinTransform.Find("MiddleList").GetComponent<EquipGoods>();
        // delayFun defers category selection by one frame, so SelectPage below runs first.
        StartCoroutine(delayFun());
        equipDesc = SkinTransform.Find("DescribeGroup").GetComponent<EquipDescribe>();
        playerAttribute = SkinTransform.Find("PlayerInfo").GetComponent<PlayerAttribute>();
        playerAttribute.gameObject.SetActive(MonoSingleton<EquipManager>.instance.IsShowPlayerInfo);

        // Opens on the shop page, which also sets IsShowPlayerInfo to false.
        SelectPage(0);
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Player_Money_Change, RefreshGold);
    }


    private void RefreshGold(BroadCastIDEnum eventID, params object[] args)
    {
        moneyText.text = MonoSingleton<EquipData>.instance.CurrGold.ToString();
        equipGoods.RefreshData();
        equipDesc.RefreshData();

    }


    void OnEnable()
    {
        // Nothing happens while the personal page is shown, and isFrist is cleared only on a
        // shop-page enable.
        if (!MonoSingleton<EquipManager>.instance.IsShowPlayerInfo)
        {
            if (!isFrist)
            {
                StartCoroutine(delayFun());
            }
            isFrist = false;
        }
    }

    /// <summary>
    ///延迟通过代码模拟点击一次列表按钮事件(以便初始化显示)
    /// </summary>
    /// <returns></returns>
    IEnumerator delayFun()
    {
        // Resumes on the next frame before selecting the category.
        yield return null;
        SelectType("TypeBtn_" + currentType);
    }

    /// <summary>
    /// 动态生成左侧按钮组
    /// </summary>
    private void CreateLeftBtns()
    {
        string[] names = { StringDefine.Equip_Type0, StringDefine.Equip_Type1, StringDefine.Equip_Type2, StringDefine.Equip_Type3 };

        Transform btnParent = SkinTransform.Find("LeftNode/LeftBg");
        Button _sourceBtn = SkinTransform.Find("LeftNode/LeftBg/TypeBtn0").GetComponent<Button>();
        Text _text;
        for (int i = 0; i < names.Length; i++)
        {
            if (i != 0) // 第一个是使用模板
            {
                // Each later button clones the previous one, and its name and label are
                // overwritten right after. The four buttons end up as TypeBtn_0 to TypeBtn_3, each
                // with its own text.
                _sourceBtn = Instantiate(_sourceBtn);
            }
            _sourceBtn.name = "TypeBtn_"+i;
            _text = _sourceBtn.transform.Find("Text").GetComponent<Text>();
            _text.text = names[i];
            _sourceBtn.transform.SetParent(btnParent);
            type_GroupBtn.Add(_sourceBtn.name, _sourceBtn);
        }
        // 设置初始化选中状态
        CommonTools.SetGroupButton(type_GroupBtn, "TypeBtn_" + currentType);
    }
    /// <summary>
    /// 点击按钮事件
    /// </summary>
    /// <param name="click"></param>
    protected override void OnClick(GameObject click)
    {
        base.OnClick(click);
        // Splitting on '_' gives the handler in the first part and indices in the rest; for
        // example EquipItem_1_2 is column 1, row 2.
        String[] arr = click.name.Split('_');
        switch (arr[0])
        {
            case "EquipItem":  // 物品点击事件
                // Item and held-equipment clicks are ignored while the personal page is shown.
                if (!MonoSingleton<EquipManager>.instance.IsShowPlayerInfo)
                {
                    CommonTools.SetGroupButton(equipGoods.item_GroupBtn, click.name);
                    CommonTools.SetGroupButton(hold_GroupBtn, "#Reset#");
                    equipDesc.gameObject.SetActive(true);
                    equipDesc.ShowDescribe(MonoSingleton<EquipData>.instance.GetData(int.Parse(arr[1]), int.Parse(arr[2])), false);
                    // 找到对应的Goods按钮，生成线条
                    equipGoods.equipLine.DarwLine(click);
                }
                break;
            case "HaveBtn": // 角色已拥有装备点击事件
                if (!MonoSingleton<EquipManager>.instance.IsShowPlayerInfo)
                {
                    CommonTools.SetGroupButton(hold_GroupBtn, click.name);
                    equipGoods.equipLine.Clear();
                    CommonTools.SetGroupButton(equipGoods.item_GroupBtn, "#Reset#");
                    equipDesc.gameObject.SetActive(true);
                    // Uses the same slot offset as EquipPersonal, where slot 0 is for a main
                    // equipment. Example: HaveBtn_2 with a non-main first id gives _s = 1 and
                    // reads haveIds[1]. haveIds must not be empty here.
                    int _s = MonoSingleton<EquipData>.instance.IsMainEquip(MonoSingleton<EquipData>.instance.haveIds[0]) ? 0 : 1;
                    int _id = MonoSingleton<EquipData>.instance.haveIds[int.Parse(arr[1]) - _s];
                    equipDesc.ShowDescribe(MonoSingleton<EquipData>.instance.Get_ID_Data(_id), true);

                    // 找到对应的Goods按钮并高亮显示
                    string _btnName = MonoSingleton<EquipData>.instance.GetBtnName(MonoSingleton<EquipData>.instance.Get_ID_Data(_id));
                    Button _btn;
                    equipGoods.item_GroupBtn.TryGetValue(_btnName, out _btn);
                    // Lines are drawn only when a goods button with that name exists in
                    // item_GroupBtn.
                    if (_btn != null)
                    {
                        equipGoods.equipLine.DarwLine(_btn.gameObject);
                    }
                }
                break;
            case "TypeBtn":// 左边栏选择
                SelectType(click.name);
                break;
            case "SellBtn":// 出售点击
                CommonTools.SetGroupButton(hold_GroupBtn, "#Reset#");
                break;
            case "PersonalBtn":
                SelectPage(1);
                break;
            case "ShopBtn":
                SelectPage(0);
                break;
            case "CloseBtn":
                MonoSingleton<WindowManager>.instance.CloseCurrent();
                break;
        }
    }

    private void SelectPage(int _pageID)
    {
        CurrPageNum = _pageID;
        // Both pages start with no held slot selected, and the description is hidden at the end.
        CommonTools.SetGroupButton(equipPersonal.GetBtns(), "#Reset#");

        if (CurrPageNum == 0) // 按索引显示
        {
            MonoSingleton<EquipManager>.instance.IsShowPlayerInfo = false;
            playerAttribute.gameObject.SetActive(MonoSingleton<EquipManager>.instance.IsShowPlayerInfo);
            CommonTools.SetGroupButton(Page_GroupBtn, "ShopBtn");
            equipGoods.gameObject.SetActive(true);
            // Removes recipe lines left over from an earlier selection.
            equipGoods.ClearLine();
            leftNode.gameObject.SetActive(true);
            CommonTools.SetGroupButton(equipGoods.item_GroupBtn, "#Reset#");
            CommonTools.SetGroupButton(type_GroupBtn, "TypeBtn_" + currentType);
        }
        else
        {
            MonoSingleton<EquipManager>.instance.IsShowPlayerInfo = true;
            playerAttribute.gameObject.SetActive(MonoSingleton<EquipManager>.instance.IsShowPlayerInfo);
            // An empty-string argument makes PlayerAttribute rebuild every line from entity data.
            playerAttribute.RefreshData(default(BroadCastIDEnum), string.Empty);
            CommonTools.SetGroupButton(Page_GroupBtn, "PersonalBtn");
            equipGoods.gameObject.SetActive(false);
            leftNode.gameObject.SetActive(false);
        }
        equipDesc.gameObject.SetActive(false);
    }

    /// <summary>
    /// 根据Name切换类别
    /// </summary>
    /// <param name="clickName"></param>
    private void SelectType(string clickName)
    {
        string[] arr = clickName.Split('_');
        // Kept as a string; for example "TypeBtn_3" stores "3", which EquipGoods.ShowType receives
        // and later re-selections reuse.
        currentType = arr[1];
        equipGoods.ShowType(currentType);
        CommonTools.SetGroupButton(type_GroupBtn, clickName);
        CommonTools.SetGroupButton(hold_GroupBtn, "#Reset#");
        CommonTools.SetGroupButton(equipGoods.item_GroupBtn, "#Reset#");
        equipDesc.gameObject.SetActive(false);
    }
}
