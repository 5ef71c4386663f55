/*
 * Popup that previews one equipment row. SetData shows it with icon, name, total cost and one
 * attribute line; clicking it closes it unless EquipData reports the item as full. ClickFun reads
 * curData, so SetData must run before the first click.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 组合路线上的购买提示框
/// </summary>
public class EquipPrompt : MonoBehaviour
{

    private Image icon;
    private Text nameText;
    private Text priceText;
    private Text attribText;
    private Button selfBtn;
    private CSVLine curData;
    void Awake()
    {
        icon = transform.Find("Icon").GetComponent<Image>();
        nameText = transform.Find("Name").GetComponent<Text>();
        priceText = transform.Find("Price").GetComponent<Text>();
        attribText = transform.Find("Attrib").GetComponent<Text>();
        selfBtn = GetComponent<Button>();
        selfBtn.onClick.AddListener(ClickFun);
        // Starts hidden until SetData shows it.
        gameObject.SetActive(false);
    }
    /// <summary>
    /// 设置预览内容
    /// </summary>
    /// <param name="data"></param>
    public void SetData(CSVLine data)
    {
        curData = data;
        gameObject.SetActive(true);
        icon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Textures/EquipIcon", curData["id"].ToString());
        nameText.text = curData["name"].ToString();
        int _total = MonoSingleton<EquipData>.instance.CountCost((int)curData["id"]);
        priceText.text = _total.ToString();
		
        string[] _attrib = MonoSingleton<EquipData>.instance.GetAttrib((int)curData["id"], true);
        // The first attribute string is shown, and the second is used only when the first is
        // empty.
        attribText.text = _attrib[0];
        if (_attrib[0].Equals(string.Empty))
        {
            attribText.text = _attrib[1];
        }
    }

    /// <summary>
    /// 点击事件
    /// </summary>
    private void ClickFun()
    {
        // When IsFull is true, the popup stays open and a tip is shown instead.
        if (MonoSingleton<EquipData>.instance.IsFull((int)curData["id"]))
        {
            Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.Equip_Tips1));
            return;
        }
        gameObject.SetActive(false);
    }
}
