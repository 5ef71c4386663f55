/*
 * Dialog that presents the first pending flag invite and lets the player accept or dismiss it. It
 * reads FlagData.instance.m_InviteList[0] when the skin loads, so the list must not be empty at
 * that point. Both buttons close the panel and drop that invite. Accepting also opens the Flag
 * window for the inviter. When no invites remain, the FlagInvite red dot is removed and the
 * optional callback passed in pageArgs[0] is invoked with null.
 */
using WelvoVo;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FlagInvitePanel : PanelBase
{
    BackFunc func;
    /// <summary>
    /// True keeps later invites pending; checking the toggle sets it to false, so the remaining
    /// invites are cleared after this one.
    /// </summary>
    bool m_InviteCache;
    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/UI/Notice/FlagInvitePanel");
        yield return base.OnInitSkin();
        _type = PanelType.FlagInvitePanel;
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        m_InviteCache = true;
        //重写初始化方法
        Toggle _toggle = SkinTransform.Find("PanelBg/Toggle").GetComponent<Toggle>();
        _toggle.onValueChanged.AddListener((v) => OnToggleClick(_toggle, v));
        
        SkinTransform.Find("PanelBg/Text").GetComponent<Text>().text = string.Format(StringDefine.FlagInvite1, FlagData.instance.m_InviteList[0].name);

        if (pageArgs.Length > 0)
        {
            // An optional callback, run once the invite list becomes empty.
            func = (BackFunc)pageArgs[0];
        }
    }

    private void OnToggleClick(UnityEngine.UI.Toggle toggle, bool value)
    {
        switch (toggle.name)
        {
            case "Toggle":
                m_InviteCache = !value;
                break;
        }
    }

    void flagInviteBackFun()
    {
        // Removes the first element that is equal by player_id, which is the invite that was
        // shown.
        FlagData.instance.m_InviteList.Remove(FlagData.instance.m_InviteList[0]);
        MonoSingleton<RedManager>.instance.SetRedNum(RedManager.RedType.FlagInvite, string.Empty, FlagData.instance.m_InviteList.Count);
        // The red count is set before the clear, but an emptied list then takes the RemoveNode
        // path below.
        if (m_InviteCache == false)
        {
            FlagData.instance.m_InviteList.Clear();
        }
        if (FlagData.instance.m_InviteList.Count == 0)
        {
            MonoSingleton<RedManager>.instance.RemoveNode(RedManager.RedType.FlagInvite + string.Empty);
            if (func != null)
            {
                func(null);
            }
        }
    }

    protected override void OnClick(GameObject click)
    {
        base.OnClick(click);

        switch (click.name)
        {
            case "Cancel":
                CloseImmediate();
                flagInviteBackFun();
                break;
            case "Sure":
                CloseImmediate();
                // The Flag window must read the inviter id before flagInviteBackFun removes index
                // 0.
                MonoSingleton<WindowManager>.instance.SwitchUI(WindowType.Flag, FlagData.instance.m_InviteList[0].player_id.ToString());
                flagInviteBackFun();
                break;
        }
    }
}
