// Stands in for EasyTouch Controls' ETCSkillJoystick (the project's skill-button joystick): it holds the values the game sets.
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class ETCSkillJoystick : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    // The scene wires these to the HUD's handlers (TouchControl.OnSkillStickTouchDown/Up): a press gives the button's skill id.
    public Action<int> onTouchStart;
    public Action onTouchUp;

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

    public void OnPointerDown(PointerEventData eventData)
    {
        onTouchStart?.Invoke(SkillId);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        onTouchUp?.Invoke();
    }
}
