/*
 * Confirmation popup opened through PanelManager with PanelType.TeamTips. pageArgs supplies the
 * title, message, cancel label and confirm label in that order, plus an optional BackFunc. Either
 * button calls the callback, with true for confirm and false for cancel, then closes the panel at
 * once.
 */
using UnityEngine.UI;
using System.Collections;
using UnityEngine;

public class TeamTips : PanelBase
{
    Text infoText;
    Text titleText;
    Text cancelText;
    Text sureText;

    BackFunc func;

    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/Parts/TeamTips");
        yield return base.OnInitSkin();
        _type = PanelType.TeamTips;
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        Button cancelBtn = SkinTransform.Find("CancelBtn").GetComponent<Button>();
        cancelText = cancelBtn.transform.Find("Text").GetComponent<Text>();

        // The confirm button object is named ConfrimBtn, and OnClick matches that exact name.
        Button sureBtn = SkinTransform.Find("ConfrimBtn").GetComponent<Button>();
        sureText = sureBtn.transform.Find("Text").GetComponent<Text>();

        infoText = SkinTransform.Find("InfoText").GetComponent<Text>();
        titleText = SkinTransform.Find("TitleText").GetComponent<Text>();

        // At least four arguments are required. A fifth, when present, must be a BackFunc, or the
        // cast throws.
        titleText.text = pageArgs[0].ToString();
        infoText.text = pageArgs[1].ToString();
        cancelText.text = pageArgs[2].ToString();
        sureText.text = pageArgs[3].ToString();
        if (pageArgs.Length > 4)
        {
            func = (BackFunc)pageArgs[4];
        }
    }

    protected override void OnClick(GameObject click)
    {
        base.OnClick(click);

        switch (click.name)
        {
            case "ConfrimBtn":
                if (func != null)
                {
                    func(true);
                }
                CloseImmediate();
                break;
            case "CancelBtn":
                if (func != null)
                {
                    func(false);
                }
                CloseImmediate();
                break;
        }
    }
}
