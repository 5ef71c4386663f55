using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 显示/隐藏扩展方法
/// </summary>
public static class ShowHideExtension
{
    /// <summary>
    /// These act on the whole GameObject, so hiding a Transform or Button also deactivates all its
    /// children.
    /// </summary>
    public static void Show(this GameObject obj)
    {
        obj.SetActive(true);
    }

    public static void Show(this Transform trans)
    {
        trans.gameObject.SetActive(true);
    }

    public static void Show(this Button btn)
    {
        btn.gameObject.SetActive(true);
    }

    public static void Hide(this GameObject obj)
    {
        obj.SetActive(false);
    }

    public static void Hide(this Transform trans)
    {
        trans.gameObject.SetActive(false);
    }

    public static void Hide(this Button btn)
    {
        btn.gameObject.SetActive(false);
    }

    /// <summary>
    /// The RectTransform of the component's object (a Transform or an Image); null when it has
    /// none.
    /// </summary>
    public static RectTransform rectTransform(this Component comp)
    {
        return comp.GetComponent<RectTransform>();
    }
}
