// Stand-in for UnityEngine.UI's controls: Selectable, Button, Toggle (with ToggleGroup), Slider, Scrollbar and InputField hold their values and fire their events.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public struct SpriteState
    {
        public Sprite highlightedSprite { get; set; }
        public Sprite pressedSprite { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
        public enum Transition
        {
            ColorTint,
        }

        public bool interactable { get; set; } = true;
        public Transition transition { get; set; }
        public SpriteState spriteState { get; set; }

        // Selecting tells the object's event triggers, as the event system does.
        public void Select()
        {
            foreach (EventTrigger trigger in gameObject.GetComponents<EventTrigger>())
                trigger.OnSelect(new BaseEventData(null));
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && interactable) onClick.Invoke();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        public ToggleEvent onValueChanged = new ToggleEvent();

        bool m_IsOn;

        // Fires onValueChanged when the value changes. In the ToggleGroup of its parent (if that holds one), as Unity's
        // Toggle does: turning on turns the group's other active toggles off, and the only one on stays on (its event fires again).
        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value) return;
                m_IsOn = value;
                if (transform.parent != null && transform.parent.gameObject.GetComponent(typeof(ToggleGroup), false) != null && isActiveAndEnabled)
                {
                    var group = new System.Collections.Generic.List<Toggle>();
                    foreach (Transform child in transform.parent)
                        if (child.gameObject.GetComponent(typeof(Toggle), false) is Toggle t && t.isActiveAndEnabled) group.Add(t);
                    if (m_IsOn || !group.Exists(t => t.m_IsOn))
                    {
                        m_IsOn = true;
                        foreach (Toggle t in group)
                            if (t != this) t.isOn = false;
                    }
                }
                onValueChanged.Invoke(m_IsOn);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && interactable) isOn = !isOn;
        }
    }

    // Holds its toggles (those of its children): at most one on, and none switches off the one that is on.
    public class ToggleGroup : MonoBehaviour
    {
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float>
        {
        }

        public SliderEvent onValueChanged { get; set; } = new SliderEvent();

        float m_Value;

        // The range lives in the missing prefab; every slider of the game keeps Unity's default, 0..1, so the value is clamped to it. Fires onValueChanged when it changes.
        public float value
        {
            get { return m_Value; }
            set
            {
                value = Mathf.Clamp01(value);
                if (m_Value == value) return;
                m_Value = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Scrollbar : Selectable
    {
        public float value { get; set; }
    }

    public class InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string>
        {
        }

        // The host fires this when the user finishes typing.
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();

        string m_Text = string.Empty;

        public string text
        {
            get { return m_Text; }
            set { m_Text = value ?? string.Empty; }
        }
    }
}
