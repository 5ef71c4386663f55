/*
 * Closes the current window when the object named CloseButton is clicked; a click on StartButton
 * or any other object changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class FlagMain : SceneBase
{
    Toggle flag1;
    Toggle flag2;
    Toggle flag3;

    /// <summary>
    /// 点击时处理
    /// </summary>
    protected override void OnClick(GameObject obj)
    {
        switch (obj.name)
        {
            case "CloseButton":
                WindowManager.instance.CloseCurrent();
                break;

            case "StartButton":

                break;
        }
    }
}
