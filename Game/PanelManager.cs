using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// Singleton for the pop-up panels, the PanelType counterpart of WindowManager. One panel per
/// PanelType: showing a type that is open again brings the same panel back. Panels put themselves
/// on the info layer in PanelBase.OnInitSkinDown.
/// </summary>
public class PanelManager : MonoSingleton<PanelManager>
{
    /// <summary>
    /// 面板打开动画类型
    /// </summary>
    public enum PanelShowStyle
    {
        /// <summary>
        /// 从中心由小放大到正常大小
        /// </summary>
        CentreScaleBigNomal,
    }

    /// <summary>
    /// 已打开（含隐藏）的面板
    /// </summary>
    public Dictionary<PanelType, PanelBase> panels = new Dictionary<PanelType, PanelBase>();

    // 打开顺序，最后一个为当前面板
    private List<PanelType> showOrder = new List<PanelType>();

    /// <summary>
    /// 打开面板，args 通过 PanelBase 的 pageArgs 读取
    /// </summary>
    public void ShowPanel(PanelType type, params object[] args)
    {
        PanelBase panel = null;
        panels.TryGetValue(type, out panel);
        // An entry whose object was destroyed elsewhere (its own Destroy, a scene load) is
        // dropped and the panel is made again.
        if (panel == null)
        {
            panels.Remove(type);
            GameObject go = new GameObject(type.ToString());
            // The PanelType name must match a PanelBase type name; otherwise the cast gives null
            // and SetPageArgs throws.
            panel = go.AddComponent(System.Type.GetType(type.ToString())) as PanelBase;
            panel.SetPageArgs(args);
            panels.Add(type, panel);
        }
        else
        {
            // A panel that is already open keeps its data; the new args are not applied.
            panel.gameObject.SetActive(true);
        }
        showOrder.Remove(type);
        showOrder.Add(type);

        if (panel.panelShowStyle == PanelShowStyle.CentreScaleBigNomal)
        {
            panel.transform.localScale = Vector3.zero;
            panel.transform.DOScale(Vector3.one, panel.openDuration);
        }
    }

    /// <summary>
    /// 隐藏面板，保留在 panels 中，再次 ShowPanel 时直接显示
    /// </summary>
    public void HidePanel(PanelType type)
    {
        PanelBase panel = null;
        if (panels.TryGetValue(type, out panel) && panel != null)
        {
            panel.gameObject.SetActive(false);
        }
        showOrder.Remove(type);
    }

    /// <summary>
    /// 销毁面板
    /// </summary>
    public void DestroyPanel(PanelType type)
    {
        PanelBase panel = null;
        if (panels.TryGetValue(type, out panel) && panel != null)
        {
            MonoSingleton<LayerManager>.instance.ClearWindown(panel.name);
            Destroy(panel.gameObject);
        }
        panels.Remove(type);
        showOrder.Remove(type);
    }

    /// <summary>
    /// 当前面板：最后打开且仍然显示的面板，没有则为 null
    /// </summary>
    public PanelBase GetCurrent()
    {
        for (int i = showOrder.Count - 1; i >= 0; i--)
        {
            PanelBase panel = null;
            if (panels.TryGetValue(showOrder[i], out panel) && panel != null && panel.gameObject.activeSelf)
            {
                return panel;
            }
        }
        return null;
    }
}
