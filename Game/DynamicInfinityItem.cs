using System;
using UnityEngine;

/// <summary>
/// Base of the items of a DynamicInfinityListRenderer. The renderer reuses items: as the list
/// scrolls, an item is moved to another cell and SetData is called with that cell's data.
/// Subclasses override SetData and call the base first.
/// </summary>
public class DynamicInfinityItem : MonoBehaviour
{
    /// <summary>
    /// 选中回调（InitRendererList 传入），由子类在点击时调用
    /// </summary>
    public Action<DynamicInfinityItem> OnSelectHandler;

    /// <summary>
    /// InitRendererList 传入的外部对象
    /// </summary>
    public object external;

    protected object mData;

    /// <summary>
    /// 当前所在格子，Index 为数据下标
    /// </summary>
    protected DynamicRect mDRect;

    public DynamicRect DRect
    {
        get { return mDRect; }
        set { mDRect = value; }
    }

    public virtual void SetData(object data)
    {
        mData = data;
    }

    public object GetData()
    {
        return mData;
    }

    public T GetData<T>()
    {
        return (T)mData;
    }
}
