/*
 * Announcement panel that loads its skin and shows pageArgs[0] as its text. On a click it starts
 * the SDK login and destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PanelAnnouncement : PanelBase
{
    Text content;

    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/UI/Notice/PanelAnnouncement");
        yield return base.OnInitSkin();
        content = SkinTransform.Find("PanelBg/Content").GetComponent<Text>();
        // pageArgs[0] is cast to string, so the opener passes the text first.
        content.text = (string)pageArgs[0];
    }

    protected override void OnClick(GameObject click)
    {
        base.OnClick(click);
        // Every click reaching this override, on any object, starts login and then closes the
        // panel.
        MonoSingleton<SDKManager>.instance.Login();
        MonoSingleton<PanelManager>.instance.DestroyPanel(PanelType.PanelAnnouncement);
    }
}
