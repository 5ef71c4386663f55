/*
 * Shows one bag entry as a grid cell that the base class recycles. Awake caches the child images,
 * the count text and their starting scale, sizes and frame position, then wires the button click
 * to the selection handler. SetData hides padding entries, restores the cached layout, and then
 * styles the cell by kind: kind 0 uses atlas sprites and a count, kind 2 uses native-size art and
 * a loaded skill icon.
 */
using WelvoVo;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One grid cell in the bag list. Clicking it forwards the cell to the panel's selection handler.
/// </summary>
public class BagItem : DynamicInfinityItem
{
    private BagCellData data;
    private Image icon;
    private Text numText;
    private Image bgImg;
    private Image numImg;
    private GameObject selectFrame;
    /// <summary>
    /// Baseline layout captured once in Awake, so each SetData can undo size, scale or position
    /// changes left by earlier data.
    /// </summary>
    private Vector3 bgScale;
    private Vector2 bgSize;
    private Vector2 iconSize;
    private Vector3 framePos;
    private Vector2 frameSize;

    /// <summary>
    /// Write-only; it needs Awake to have run first, because selectFrame is assigned there.
    /// </summary>
    public bool ShowFrame
    {
        set
        {
            selectFrame.SetActive(value);
        }
    }

    protected virtual void Awake()
    {
        // A missing child makes Find return null, and the .gameObject or GetComponent call then
        // throws.
        selectFrame = transform.Find("SelectFlag").gameObject;
        numImg = transform.Find("NumImage").GetComponent<Image>();
        icon = transform.Find("Icon").GetComponent<Image>();
        numText = transform.Find("Num").GetComponent<Text>();
        bgImg = transform.GetComponent<Image>();
        bgScale = bgImg.transform.localScale;
        bgSize = bgImg.rectTransform.sizeDelta;
        iconSize = icon.rectTransform.sizeDelta;
        framePos = selectFrame.transform.localPosition;
        frameSize = selectFrame.GetComponent<Image>().rectTransform.sizeDelta;
        gameObject.GetComponent<Button>().onClick.AddListener(() =>
        {
            // Passes the cell itself, so the handler can read its data and toggle its frame.
            OnSelectHandler.Invoke(this);
        });
    }

    public override void SetData(object _data)
    {
        base.SetData(_data);
        // A non-BagCellData argument throws InvalidCastException here.
        data = (BagCellData)_data;
        // Entries flagged isNull pad the grid and are hidden rather than removed.
        this.gameObject.SetActive(!data.isNull);
        if (data.isNull)
        {
            // Returning early keeps the previous sprites on the hidden cell.
            return;
        }
        bgImg.overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Frame, data.frame);
        bgImg.transform.localScale = bgScale;
        bgImg.rectTransform.sizeDelta = bgSize;
        icon.rectTransform.sizeDelta = iconSize;
        selectFrame.transform.localPosition = framePos;
        selectFrame.GetComponent<Image>().rectTransform.sizeDelta = frameSize;
        // The count badge shows only for kind 0. Kind 2 clears the count text instead.
        numImg.gameObject.SetActive(data.kind == 0);
        if (data.kind == 0)
        {
            selectFrame.GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Frame_Stone, "frame_1");
            numImg.overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Frame, data.label);
            numText.text = data.num.ToString();
            icon.overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Icon_Reward, data.iconID.ToString());
        }
        else if(data.kind == 2)
        {
            bgImg.overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Frame_Stone, "dikuang1");
            // Native size replaces the restored bgSize, and the 0.9 scale then shrinks it by ten
            // percent.
            bgImg.SetNativeSize();
            bgImg.transform.localScale = new Vector3(0.9f, 0.9f, 0);
            selectFrame.GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Frame_Stone, "xuanzhong");
            // Kind 2 re-centres and resizes the selection frame. Later data restores the original
            // layout, so a recycled cell does not keep these settings.
            selectFrame.transform.localPosition = Vector3.zero;
            selectFrame.GetComponent<Image>().SetNativeSize();
            bgImg.transform.localScale = new Vector3(0.9f, 0.9f, 0);
            // Unlike kind 0, the icon comes from a resource path built from iconID, and its native
            // size overrides iconSize.
            icon.overrideSprite = ResourceManager.instance.Load<Sprite>("Image/Skill/SkillIcon/" + data.iconID);
            icon.SetNativeSize();
            numText.text = string.Empty;
        }

    }
}
