// Stands in for EasyTouch Controls' ETCSkillJoystick (the project's skill-button joystick): it holds the values the game sets.
using UnityEngine;

public class ETCSkillJoystick : MonoBehaviour
{
    public int SkillId;
    public Vector2 InitSize;
    public Vector2 touchSize;
    bool thumbHidden;
    bool thumbControl;

    public void ChangeBgSize(bool toTouchSize)
    {
        RectTransform rect = transform as RectTransform;
        if (rect != null)
        {
            rect.sizeDelta = toTouchSize ? touchSize : InitSize;
        }
    }

    public void SetThumbHide(bool hide)
    {
        thumbHidden = hide;
    }

    public void SetThumbCtr(bool control)
    {
        thumbControl = control;
    }
}
