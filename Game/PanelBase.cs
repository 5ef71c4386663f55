/*
 * Base for panels opened through PanelManager, holding each panel's type, show animation style and
 * open duration, and placing the panel on the info layer once its skin is built.
 */
using UnityEngine;

public class PanelBase : UIBase
{
    protected PanelType _type;
    protected PanelManager.PanelShowStyle _showStyle = PanelManager.PanelShowStyle.CentreScaleBigNomal;
    protected float _openDuration = 0.2f;


    public PanelType type
    {
        get { return _type; }
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        MonoSingleton<LayerManager>.instance.SetLayer(this.gameObject, LayerType.InfoLayer, false);
    }
    /// <summary>
    /// 动画时间
    /// </summary>
    public float openDuration
    {
        get { return _openDuration; }
        set { _openDuration = value; }
    }

    /// <summary>
    /// 动画类型
    /// </summary>
    public PanelManager.PanelShowStyle panelShowStyle
    {
        get { return _showStyle; }
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    protected void Close()
    {
        // Hides the panel through PanelManager, while CloseImmediate destroys it; both look the
        // panel up by type, so _type must be set.
        MonoSingleton<PanelManager>.instance.HidePanel(type);
    }
    /// <summary>
    /// 直接关闭面板
    /// </summary>
    protected virtual void CloseImmediate()
    {
        MonoSingleton<PanelManager>.instance.DestroyPanel(type);
    }
}
