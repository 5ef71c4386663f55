/*
 * Shows a notice panel that fills its value and tips texts from StringDefine, then closes itself.
 * Start first waits for the base start routine and then four more seconds before it calls
 * CloseImmediate. The panel therefore stays up about four seconds after base setup, whatever the
 * player does.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class DSNotice : PanelBase
{
    Text valueText;
    Text contentText;

    protected override IEnumerator Start()
    {
        yield return base.Start();
        yield return new WaitForSeconds(4);
        CloseImmediate();
        yield break;
    }

    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/Parts/DSNotice");
        yield return base.OnInitSkin();
    }
    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        _showStyle = PanelManager.PanelShowStyle.CentreScaleBigNomal;
        _type = PanelType.DSNotice;
        openDuration = 0.3f;


        valueText = SkinTransform.Find("ValueText").GetComponent<Text>();
        // The DS_Value format gets the fixed number 500 in its {0} slot.
        valueText.text = string.Format(StringDefine.DS_Value, 500);
        contentText = SkinTransform.Find("ContentText").GetComponent<Text>();
        contentText.text = StringDefine.DS_TIPS;
    }
}
