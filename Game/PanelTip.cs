/*
 * Shows a general-purpose confirmation dialog whose contents come entirely from page arguments.
 * Index 0 holds the message, index 1 a flag that hides Cancel, index 2 the Sure callback and index
 * 3 the Cancel callback. Each button closes the dialog before calling its callback with null.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class PanelTip : PanelBase
{
    /// <summary>
    /// Callback for the Sure button, taken from pageArgs[2].
    /// </summary>
    BackFunc func;
    /// <summary>
    /// Callback for the Cancel button, taken from pageArgs[3].
    /// </summary>
    BackFunc func1;

    public PanelTip()
    {
    }

    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/UI/Notice/TipPanel");
        yield return base.OnInitSkin();
        _type = PanelType.PanelTip;
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        Button back = this.SkinTransform.Find("PanelBg/Cancel").GetComponent<Button>();
        Button next = this.SkinTransform.Find("PanelBg/Sure").GetComponent<Button>();
        Text text = this.SkinTransform.Find("PanelBg/Text").GetComponent<Text>();

        // With no arguments, the prefab's text and both buttons stay as they are. Otherwise
        // pageArgs[0] must be a string and index 1 a bool.
        if (this.pageArgs.Length > 0)
        {
            if (this.pageArgs.Length > 3)
            {
                func1 = (BackFunc)pageArgs[3];
            }
            if (this.pageArgs.Length > 2)
            {
                func = (BackFunc)pageArgs[2];
            }
            // In single-button mode Cancel is hidden and Sure is moved to x = 0, keeping its y
            // position.
            if (this.pageArgs.Length > 1 && (bool)pageArgs[1])
            {
                back.gameObject.SetActive(false);
                next.transform.localPosition = new Vector2(0, next.transform.localPosition.y);
            }
            text.text = (string)this.pageArgs[0];
        }

    }

    protected override void OnClick(GameObject click)
    {
        base.OnClick(click);
        // Clicks on any other name only reach the base handler.
        switch (click.name)
        {
            case "Cancel":
                this.CloseImmediate();
                if (func1 != null)
                {
                    func1(null);
                }
                break;
            case "Sure":
                this.CloseImmediate();
                if (func != null)
                {
                    func(null);
                }
                break;
        }
    }

}
