/*
 * Detail panel for one equipment row. ShowDescribe fills the name, price, icon and attribute texts
 * and shows either the sell or the buy button, depending on whether the item is the player's own.
 * SetBuyBtn, also reached through RefreshData, enables the buy button and grays it by comparing
 * the discounted cost with current gold. Awake caches the child widgets and hides the panel until
 * ShowDescribe is called.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class EquipDescribe : MonoBehaviour
{


    private Text equipName;
    private Text equipPrice;
    private Image equipIcon;
    private Transform scrollContent;
    private Text[] descTexts;
    private Button sellBtn;
    private Button buyBtn;

    private CSVLine curData;

    bool isSelf;

    Material grayMaterial;

    void Awake()
    {

        equipName = transform.Find("DescHead/Name").GetComponent<Text>();
        equipPrice = transform.Find("DescHead/Price").GetComponent<Text>();
        equipIcon = transform.Find("DescHead/Icon").GetComponent<Image>();
        scrollContent = transform.Find("DescList/Viewport/Content");
        // Index 0 receives the stat lines and index 1 the effect text, so the content needs at
        // least two Text children in that order.
        descTexts = scrollContent.gameObject.GetComponentsInChildren<Text>();
        sellBtn = transform.Find("SellBtn").GetComponent<Button>();
        buyBtn = transform.Find("BuyBtn").GetComponent<Button>();

        sellBtn.onClick.AddListener(sellClick);
        buyBtn.onClick.AddListener(buyClick);
        // Hidden until ShowDescribe activates it.
        gameObject.SetActive(false);

        grayMaterial = new Material(Shader.Find("Color/Gray Colored"));
    }



    void sellClick()
    {
        gameObject.SetActive(false);
    }

    void buyClick()
    {
        if (EquipData.instance.IsFull((int)curData["id"]))
        {
            return; }
    }

    public void ShowDescribe(CSVLine data, bool _isSelf = false)
    {
        curData = data;
        isSelf = _isSelf;
        gameObject.SetActive(true);
        equipName.text = (string)data["name"];
        int price = EquipData.instance.CountCost((int)data["id"]);
        if (isSelf)
        {
            // An owned item shows half its cost; the integer division already floors, so 1201
            // shows as 600.
            price = Mathf.FloorToInt(price / 2);
        }
        equipPrice.text = price + string.Empty;
        equipIcon.overrideSprite = ResourceManager.instance.m_atlasToos.LoadAtlasSprite("Textures/EquipIcon", data["id"] + string.Empty);

        sellBtn.gameObject.SetActive(isSelf); 
        if (!isSelf)
        {
            string reserveStr = (int)curData["id"] == EquipData.instance.reserveId ? StringDefine.Cancel : string.Empty;
        }
        buyBtn.gameObject.SetActive(!isSelf);
        SetBuyBtn();

        // GetAttrib returns its shared buffer, so the values are read immediately.
        string[] arr = EquipData.instance.GetAttrib((int)curData["id"]);
        descTexts[0].text = arr[0];

        // The stat text is hidden when the item has no stat lines.
        descTexts[0].gameObject.SetActive(!arr[0].Equals(string.Empty));

        // The effect text is assigned one frame later through SetDesc.
        StartCoroutine(SetDesc(arr[1]));

    }

    IEnumerator SetDesc(string str)
    {
        yield return null;

        descTexts[1].text = str;
    }

    void SetBuyBtn()
    {
        if (curData == null)
        {
            return;
        }
        if (!isSelf)
        {
            int price = EquipData.instance.CountCost((int)curData["id"]);

            int gold = EquipData.instance.CurrGold;
            // Disabling the button blocks clicks; the gray material below shows that state.
            buyBtn.enabled = gold >= price;

            if (buyBtn.enabled)
            {
                buyBtn.transform.GetComponent<Image>().GetComponent<Image>().material = null;
            }
            else
            {
                buyBtn.transform.GetComponent<Image>().GetComponent<Image>().material = grayMaterial;
            }
        }
    }

    public void RefreshData()
    {
        SetBuyBtn();
    }
}
