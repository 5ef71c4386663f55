/*
 * Shows one reward as a list cell: Awake looks up the child frame, icon, count, label and optional
 * name widgets once, and SetData fills them from an AwardData, loading sprites from the resource
 * manager's atlases. A plain click opens the shared AwardDesc tooltip for the cell's data, while
 * the Button click reports the cell through OnSelectHandler, so SetData must run before any click
 * for the tooltip to have data.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;

public class AwardCell : DynamicInfinityItem
{
    private AwardData data;
    private Image icon;
    private Text numText;
    private Image bgImg;
    private Image numImg;
    private GameObject selectFrame;

    /// <summary>
    /// Write-only; it toggles the SelectFlag child found in Awake, so it must not be set before
    /// Awake has run.
    /// </summary>
    public bool ShowFrame
    {
        set { selectFrame.SetActive(value); }
    }
    private Text nameText;
    protected virtual void Awake()
    {
        selectFrame = transform.Find("SelectFlag").gameObject;
        numImg = transform.Find("NumImage").GetComponent<Image>();
        icon = transform.Find("Icon").GetComponent<Image>();
        numText = transform.Find("Num").GetComponent<Text>();
        bgImg = transform.Find("Frame").GetComponent<Image>();
        // NameText is optional; when it is missing, nameText stays null and every name step in
        // SetData is skipped.
        Transform nameObj = transform.Find("NameText");
        if (nameObj != null)
        {
            nameText = nameObj.gameObject.GetComponent<Text>();
            nameText.gameObject.SetActive(false);
        }
         

        EventListener.Get(gameObject).onClick += ClickFun;
        gameObject.GetComponent<Button>().onClick.AddListener(() =>
        {
            if (OnSelectHandler != null)
            {
                OnSelectHandler(this);
            }
        });
    }

    public override void SetData(object _data)
    {
        base.SetData(_data);
        // Throws an InvalidCastException if the item is not an AwardData.
        data = (AwardData)_data;
        bgImg.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Frame, data.frame);
        numImg.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Frame, data.label);
        this.numText.text = data.num.ToString();
        icon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_Reward, data.icon.ToString());
        if (nameText != null)
        {
            nameText.gameObject.SetActive(data.isShowName);
        }
        if (data.isShowName && nameText != null)
        {
            nameText.text = data.name;
            // Only qualities 1 to 5 set a color; any other value keeps whatever color the text
            // already had.
            if (data.quality == 1)
            {
                nameText.color = new Color(0.76862746f, 0.78431374f, 0.87058824f);
            }
            else if (data.quality == 2)
            {
                nameText.color = new Color(0.5254902f, 0.8039216f, 0.54901963f);
            }
            else if (data.quality == 3)
            {
                nameText.color = new Color(0.47843137f, 0.654902f, 0.8980392f);
            }
            else if (data.quality == 4)
            {
                nameText.color = new Color(0.8039216f, 0.49803922f, 0.74509805f);
            }
            else if (data.quality == 5)
            {
                nameText.color = new Color(0.8745098f, 0.65882355f, 0.12941177f);
            }
        }
    }

    private void ClickFun(GameObject go)
    {
        AwardDesc.instance.Show(data, transform);
    }

}
