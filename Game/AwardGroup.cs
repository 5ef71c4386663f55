/*
 * Shows a row of award items as a horizontally scrolling list built entirely at runtime. Awake
 * creates a transparent, masked scroll node under this object and a top-left anchored content node
 * that hosts a DynamicInfinityListRenderer of AwardCell prefabs, and Start then trims the scroll
 * node to one cell high. Every SetData overload ends in the list version, which either centres a
 * short list with scrolling off or restores the scrolling position, then stamps the name flag on
 * each item and hands the list to the renderer.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class AwardData
{
    public string desc;
    public int num;
    public string icon;
    public string name;
    public int quality;
    public bool isShowName = false;

    /// <summary>
    /// Derived from quality, so quality 3 gives "frame_3"; label follows the same pattern.
    /// </summary>
    public string frame
    {
        get { return "frame_" + quality; }
    }
    public string label
    {
        get { return "label_" + quality; }
    }
}

public class AwardGroup : MonoBehaviour
{
    private DynamicInfinityListRenderer DI;
    private ScrollRect scrollRect;
    private Vector3 normalPos;
    private GameObject listNode;
    private GameObject scrollNode;

    private float offY;

    void Awake()
    {
        // The fully transparent Image gives the scroll node a raycast target, so drags over empty
        // space still reach the ScrollRect.
        scrollNode = new GameObject("ScrollNode", typeof(Image));
        scrollNode.GetComponent<Image>().color = new Color(0, 0, 0, 0);
        scrollNode.transform.SetParent(this.transform);
        scrollNode.transform.localScale = Vector3.one;
        scrollNode.transform.localPosition = Vector3.zero;
        scrollNode.GetComponent<RectTransform>().sizeDelta = GetComponent<RectTransform>().sizeDelta;

        scrollRect = scrollNode.AddComponent<ScrollRect>();
        scrollRect.movementType = ScrollRect.MovementType.Clamped;
        scrollRect.vertical = false;
        scrollNode.AddComponent<RectMask2D>();

        listNode = new GameObject("List");
        listNode.transform.SetParent(scrollNode.transform);
        listNode.transform.localScale = Vector3.one;
        listNode.transform.localPosition = Vector3.zero;
        var rect = listNode.AddComponent<RectTransform>();
        rect.sizeDelta = scrollRect.transform.GetComponent<RectTransform>().sizeDelta;
        // Anchor and pivot at the top-left corner keep the content's origin at the top-left of the
        // viewport.
        rect.anchorMin = new Vector2(0,1);
        rect.anchorMax = new Vector2(0,1);
        rect.pivot = new Vector2(0,1);
        scrollRect.content = rect;

        DI = listNode.AddComponent<DynamicInfinityListRenderer>();
        DI.ColumnCount = 1;
        DI.SpacingSize = new Vector2(15,0);
        DI.InitRendererList<AwardCell>(null,null, "Prefabs/Parts/AwardCell");

        normalPos = scrollNode.transform.localPosition;

        // Vertical offset that centres a one-cell-high strip in this object; a height of 200 with
        // a cell height of 120 gives -40.
        offY = -Mathf.Abs(GetComponent<RectTransform>().sizeDelta.y - DI.CellSize.y) / 2;

        normalPos = new Vector3(scrollNode.transform.localPosition.x,offY,scrollNode.transform.localPosition.z);
    }

    void Start()
    {
        Vector2 size = new Vector2(GetComponent<RectTransform>().sizeDelta.x, DI.CellSize.y);
        scrollNode.GetComponent<RectTransform>().sizeDelta = size;
    }

    public void SetData(List<AwardData> _data, bool _isShowName = false)
    {
        if (_data.Count == 0)
            return;

        // A list of at most mRendererCount - 2 items is centred with scrolling off: width 600, 2
        // cells of width 100 and spacing 15 give offX = (600 - 200 - 30) / 2 = 185.
        if (_data.Count <= DI.mRendererCount - 2)
        {
            Vector2 p = GetComponent<RectTransform>().sizeDelta;
            float offX = (p.x - _data.Count * DI.CellSize.x - _data.Count * DI.SpacingSize.x) / 2;
            scrollRect.enabled = false;

            scrollNode.transform.localPosition = new Vector3(offX, 0, normalPos.z);
        }
        else
        {
            scrollRect.enabled = true;
            scrollNode.transform.localPosition = normalPos;
        }

        // The flag is written onto the caller's own items, which then go to the renderer.
        for (int i = 0; i < _data.Count; i++)
        {
            _data[i].isShowName = _isShowName;
        }

        DI.SetData(_data);
        DI.RefreshData();
    }

    public void SetData(int _rewardID, bool _isShowName = false)
    {
        SetData(CommonTools.GetAwardItem(_rewardID + ""), _isShowName);
    }

    public void SetData(string ids, bool _isShowName = false)
    {
        SetData(CommonTools.GetAwardItem(ids), _isShowName);
    }
}
