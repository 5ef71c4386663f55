/*
 * Notice panel that loads its skin and sets its show style, type and open time once the skin is
 * ready. It shows a title and scrollable content from pageArgs. Clicks are routed by object name:
 * CloseBtn closes the panel, and BtnReg only plays a sound and logs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class PanelNotice : PanelBase {

    Text titleText;
    Text ContentText;

    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/UI/Notice/PanelNotice");
        yield return base.OnInitSkin();
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        // Style, type and open duration are set here, after the skin loads, rather than in
        // OnInitSkin.
        _showStyle = PanelManager.PanelShowStyle.CentreScaleBigNomal;
        _type = PanelType.PanelNotice;
        openDuration = 0.3f;
        titleText = SkinTransform.Find("Title").GetComponent<Text>();
        ContentText = SkinTransform.Find("Scroll View/Viewport/Content/ContentText").GetComponent<Text>();

        // Only a non-empty pageArgs is checked, but index 1 is also read, so openers pass the
        // title and content together, both as strings.
        if (pageArgs.Length > 0)
        {
            titleText.text = (string)pageArgs[0];
             ContentText.text = (string)pageArgs[1];
        }
    }
    protected override void OnClick(GameObject click)
    {
        base.OnClick(click);
        ClickButton(click);
    }
    /// <summary>
    /// 按键處理
    /// </summary>
    /// <param name="click"></param>
    private void ClickButton(GameObject click)
    {
        // Buttons are told apart only by GameObject name. Any other name does nothing beyond the
        // base handling.
        if (click.name.Equals("CloseBtn"))
        {
            SoundDefine.PlayEffectOfButton(false);
            // The close button plays the false variant of the button sound; the register button
            // plays the true one.
            CloseImmediate();
        }
        else if (click.name.Equals("BtnReg"))
        {
            SoundDefine.PlayEffectOfButton(true);
            Debuger.Log("点击了一键注册", null);
        }
    }
}
