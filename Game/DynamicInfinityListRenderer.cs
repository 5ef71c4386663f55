using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Recycled list on the content node of a ScrollRect. Only the items that fit in the view plus two
/// lines are made (mRendererCount); as the content scrolls, items leaving the view are moved to the
/// cells coming in and get SetData with those cells' data. Cells are laid out from the content's
/// top-left corner, ColumnCount per line: lines run down in a vertical ScrollRect and to the right
/// in a horizontal one.
/// </summary>
public class DynamicInfinityListRenderer : MonoBehaviour
{
    /// <summary>
    /// 每行（横向列表为每列）的格子数
    /// </summary>
    public int ColumnCount = 1;

    /// <summary>
    /// 格子间距
    /// </summary>
    public Vector2 SpacingSize = Vector2.zero;

    /// <summary>
    /// 格子大小，取自 item 模板的 sizeDelta
    /// </summary>
    public Vector2 CellSize
    {
        get { return mCellSize; }
    }

    /// <summary>
    /// 创建的 item 数量
    /// </summary>
    public int mRendererCount;

    private Vector2 mCellSize;
    private bool mIsVertical = true;
    private RectTransform mViewRect;
    private RectTransform mContent;
    private GameObject mTemplate;
    private Action<DynamicInfinityItem> mOnSelect;
    private Action<DynamicInfinityItem> mOnUpdate;
    private IList mDataProviders;
    private List<DynamicRect> mRects = new List<DynamicRect>();
    private List<DynamicInfinityItem> mItems = new List<DynamicInfinityItem>();

    /// <summary>
    /// Makes the items. The template is the prefab at prefabPath (loaded through ResourceManager
    /// with cache), else the child named after T, which is hidden and copied. onSelect becomes each
    /// item's OnSelectHandler; onUpdate runs after each SetData; external goes to each item.
    /// </summary>
    public void InitRendererList<T>(Action<DynamicInfinityItem> onSelect = null, Action<DynamicInfinityItem> onUpdate = null, string prefabPath = "", bool cache = false, object external = null) where T : DynamicInfinityItem
    {
        mOnSelect = onSelect;
        mOnUpdate = onUpdate;
        mContent = GetComponent<RectTransform>();
        ScrollRect scrollRect = GetComponentInParent<ScrollRect>();
        if (scrollRect != null)
        {
            mIsVertical = scrollRect.vertical;
            mViewRect = scrollRect.GetComponent<RectTransform>();
        }
        else
        {
            mViewRect = transform.parent.GetComponent<RectTransform>();
        }

        if (!string.IsNullOrEmpty(prefabPath))
        {
            mTemplate = MonoSingleton<ResourceManager>.instance.Load<GameObject>(prefabPath, cache);
        }
        else
        {
            mTemplate = transform.Find(typeof(T).Name).gameObject;
            mTemplate.SetActive(false);
        }
        mCellSize = mTemplate.GetComponent<RectTransform>().sizeDelta;

        // The view holds ceil(view / step) lines; two more lines cover the ones half in view while
        // scrolling.
        Vector2 step = mCellSize + SpacingSize;
        float view = mIsVertical ? mViewRect.sizeDelta.y : mViewRect.sizeDelta.x;
        float stepLen = mIsVertical ? step.y : step.x;
        int lines = stepLen > 0 ? Mathf.CeilToInt(view / stepLen) : 0;
        mRendererCount = (lines + 2) * ColumnCount;

        for (int i = 0; i < mRendererCount; i++)
        {
            GameObject go = Instantiate(mTemplate, transform) as GameObject;
            go.name = typeof(T).Name + "_" + i;
            T item = go.GetComponent<T>();
            if (item == null)
            {
                item = go.AddComponent<T>();
            }
            item.OnSelectHandler = mOnSelect;
            item.external = external;
            RectTransform rect = go.GetComponent<RectTransform>();
            rect.anchorMin = new Vector2(0, 1);
            rect.anchorMax = new Vector2(0, 1);
            go.SetActive(false);
            mItems.Add(item);
        }
    }

    /// <summary>
    /// 设置数据（任意 List），RefreshData 后生效
    /// </summary>
    public void SetData(IList data)
    {
        mDataProviders = data;
    }

    /// <summary>
    /// Lays the cells out for the current data and spacing, sizes the content to hold them, and
    /// binds the items in view again.
    /// </summary>
    public void RefreshData()
    {
        mRects.Clear();
        int count = mDataProviders == null ? 0 : mDataProviders.Count;
        Vector2 step = mCellSize + SpacingSize;
        int columns = Mathf.Max(1, ColumnCount);
        for (int i = 0; i < count; i++)
        {
            int line = i / columns;
            int column = i % columns;
            float x = mIsVertical ? column * step.x : line * step.x;
            float y = mIsVertical ? line * step.y : column * step.y;
            mRects.Add(new DynamicRect(x, y, mCellSize.x, mCellSize.y, i));
        }
        int lines = (count + columns - 1) / columns;
        if (mIsVertical)
        {
            mContent.sizeDelta = new Vector2(mContent.sizeDelta.x, lines * step.y);
        }
        else
        {
            mContent.sizeDelta = new Vector2(lines * step.x, mContent.sizeDelta.y);
        }
        for (int i = 0; i < mItems.Count; i++)
        {
            mItems[i].DRect = null;
        }
        UpdateRender();
    }

    /// <summary>
    /// Scrolls so the cell holding data is first in view, over time seconds (at once when 0). Data
    /// not in the list does nothing.
    /// </summary>
    public void LocateRenderItemAtTarget(object data, float time)
    {
        int index = mDataProviders == null ? -1 : mDataProviders.IndexOf(data);
        if (index < 0)
        {
            return;
        }
        Vector2 step = mCellSize + SpacingSize;
        int line = index / Mathf.Max(1, ColumnCount);
        // The content can move no further than its length past the view.
        Vector2 target = mContent.anchoredPosition;
        if (mIsVertical)
        {
            target.y = Mathf.Clamp(line * step.y, 0, Mathf.Max(0, mContent.sizeDelta.y - mViewRect.sizeDelta.y));
        }
        else
        {
            target.x = -Mathf.Clamp(line * step.x, 0, Mathf.Max(0, mContent.sizeDelta.x - mViewRect.sizeDelta.x));
        }
        if (time <= 0)
        {
            mContent.anchoredPosition = target;
            UpdateRender();
        }
        else
        {
            Vector2 delta = target - mContent.anchoredPosition;
            transform.DOLocalMove(transform.localPosition + new Vector3(delta.x, delta.y, 0), time);
        }
    }

    void Update()
    {
        if (mContent != null)
        {
            UpdateRender();
        }
    }

    /// <summary>
    /// The view, in the cells' space (x right, y down from the content's top-left), is the view
    /// size offset by how far the content has scrolled.
    /// </summary>
    private void UpdateRender()
    {
        Rect view = new Rect(-mContent.anchoredPosition.x, mContent.anchoredPosition.y, mViewRect.sizeDelta.x, mViewRect.sizeDelta.y);
        List<DynamicRect> inView = new List<DynamicRect>();
        for (int i = 0; i < mRects.Count && inView.Count < mItems.Count; i++)
        {
            // A view with no size (no layout yet) still shows the first cells, as many as there
            // are items.
            if (mRects[i].Overlaps(view) || view.width <= 0 || view.height <= 0)
            {
                inView.Add(mRects[i]);
            }
        }
        // Items whose cell is still in view keep it; the others are freed for the new cells.
        List<DynamicInfinityItem> free = new List<DynamicInfinityItem>();
        for (int i = 0; i < mItems.Count; i++)
        {
            DynamicInfinityItem item = mItems[i];
            if (item.DRect != null && inView.Contains(item.DRect))
            {
                inView.Remove(item.DRect);
            }
            else
            {
                item.DRect = null;
                free.Add(item);
            }
        }
        for (int i = 0; i < free.Count; i++)
        {
            if (i < inView.Count)
            {
                Bind(free[i], inView[i]);
            }
            else if (free[i].gameObject.activeSelf)
            {
                free[i].gameObject.SetActive(false);
            }
        }
    }

    private void Bind(DynamicInfinityItem item, DynamicRect rect)
    {
        item.DRect = rect;
        RectTransform rt = item.GetComponent<RectTransform>();
        int index = rect.Index;
        Vector2 step = mCellSize + SpacingSize;
        int columns = Mathf.Max(1, ColumnCount);
        float x = mIsVertical ? (index % columns) * step.x : (index / columns) * step.x;
        float y = mIsVertical ? (index / columns) * step.y : (index % columns) * step.y;
        // The item's own pivot is kept, so the offset puts its top-left corner on the cell's.
        rt.anchoredPosition = new Vector2(x + rt.pivot.x * mCellSize.x, -y - (1 - rt.pivot.y) * mCellSize.y);
        item.gameObject.SetActive(true);
        item.SetData(mDataProviders[index]);
        if (mOnUpdate != null)
        {
            mOnUpdate(item);
        }
    }
}
