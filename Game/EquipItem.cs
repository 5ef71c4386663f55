/*
 * One shop slot. SetData binds a row and shows its name, discounted price and icon. RefreshData
 * updates the owned and reserved flags and grays the icon when current gold cannot cover the cost.
 * Owned items are always shown ungrayed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class EquipItem : MonoBehaviour
{

    Text nameText;
    Text priceText;
    Image IconSpr;
    Image haveFlag;
    Image reserveFlag;
    Button iconBtn;

    Material grayMaterial;
    CSVLine curData;
    void Awake()
    {
        nameText = transform.Find("NameText").GetComponent<Text>();
        priceText = transform.Find("PriceText").GetComponent<Text>();
        iconBtn = transform.Find("EquipIcon").GetComponent<Button>();
        IconSpr = transform.Find("EquipIcon/Icon").GetComponent<Image>();
        haveFlag = transform.Find("EquipIcon/Have_Flag").GetComponent<Image>();
        haveFlag.gameObject.SetActive(false);

        reserveFlag = transform.Find("EquipIcon/Reserve_Flag").GetComponent<Image>();
        reserveFlag.gameObject.SetActive(false);

        // The icon starts gray until the first refresh decides otherwise.
        grayMaterial = new Material(Shader.Find("UI/Mask Gray"));
        IsAccord(false);
    }

    public Button GetIconBtn()
    {
        return iconBtn;
    }

    public void SetData(CSVLine data)
    {
        curData = data;

        // Copies this slot's GameObject name onto the icon button one frame later.
        StartCoroutine(delaySetBtnName());

        nameText.text = curData["name"].ToString();

        // Price is the discounted cost after owned components.
        int price = EquipData.instance.CountCost((int)curData["id"]);
        priceText.text = price + string.Empty;

        IconSpr.overrideSprite = ResourceManager.instance.m_atlasToos.LoadAtlasSprite("Textures/EquipIcon", curData["id"] + string.Empty);

    }

    public void RefreshData()
    {
        //是否已拥有
        int isExist = EquipData.instance.haveIds.IndexOf((int)curData["id"]);
        bool isHave = isExist >= 0 ? true : false;
        IsHave(isHave);

        //刷新价格判定是否买得起，以及已拥有装备的显示
        RefreshPrice(); 
        
        if (!isHave)
        {
            //是否预购
            IsReserve(EquipData.instance.reserveId == (int)curData["id"]);
        }
        else
        {
            IsAccord(true);
        }
    }

    /// <summary>
    /// 刷新价格及是否买得起
    /// </summary>
    void RefreshPrice()
    {
        int gold = EquipData.instance.CurrGold;
        int price = EquipData.instance.CountCost((int)curData["id"]);
        priceText.text = price + string.Empty;
        IsAccord(gold >= price);
    }

    public IEnumerator delaySetBtnName()
    {
        yield return null;
        iconBtn.name = transform.name;
    }

    /// <summary>
    /// 更新拥有标记
    /// </summary>
    void IsHave(bool isHave)
    {
        haveFlag.gameObject.SetActive(isHave);
        // The owned and reserve flags are never shown together from this call.
        reserveFlag.gameObject.SetActive(!isHave);
    }

    /// <summary>
    /// 金币是否符合购买条件
    /// </summary>
    void IsAccord(bool isBuy)
    {
        if (isBuy)
        {
            IconSpr.material = null;
        }
        else
        {
            IconSpr.material = grayMaterial;
        }
    }

    void IsReserve(bool isShow)
    {
        reserveFlag.gameObject.SetActive(isShow);
    }
}
