/*
 * Turns EventSystem pointer and selection callbacks into delegate fields that callers assign after
 * Get attaches the component. Each override passes the owning GameObject, except drag, which
 * passes only the pointer delta. A delegate left null makes its event do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class EventListener : EventTrigger
{

    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate onClick;
    public VoidDelegate onDown;
    public VoidDelegate onEnter;
    public VoidDelegate onExit;
    public VoidDelegate onUp;
    public VoidDelegate onSelect;
    public VoidDelegate onUpdateSelect;

    public delegate void Vector2Delegate(Vector2 delta);
    public Vector2Delegate onDrag;

    /// <summary>
    /// Reuses an existing listener, so repeated calls on one object share it. Assigning a field
    /// with '=' replaces any earlier handler, while '+=' adds to it.
    /// </summary>
    public static EventListener Get(GameObject go)
    {
        EventListener listener = go.GetComponent<EventListener>();
        if (listener == null) listener = go.AddComponent<EventListener>();
        return listener;
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (this.onClick != null)
        {
            this.onClick(gameObject);
        }
    }

    /// <summary>
    /// Only eventData.delta is forwarded, so drag handlers get movement since the last event, not
    /// the object or the absolute position.
    /// </summary>
    public override void OnDrag(PointerEventData eventData)
    {
        if (this.onDrag != null)
        {
            this.onDrag(eventData.delta);
        }
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        if (this.onDown != null)
        {
            this.onDown(gameObject);
        }
    }

    public override void OnPointerEnter(PointerEventData eventData)
    {
        if (this.onEnter != null)
        {
            this.onEnter(gameObject);
        }
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        if (this.onExit != null)
        {
            this.onExit(gameObject);
        }
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        if (this.onUp != null)
        {
            this.onUp(gameObject);
        }
    }

    public override void OnSelect(BaseEventData eventData)
    {
        if (this.onSelect != null)
        {
            this.onSelect(gameObject);
        }
    }

    public override void OnUpdateSelected(BaseEventData eventData)
    {
        if (this.onUpdateSelect != null)
        {
            this.onUpdateSelect(gameObject);
        }
    }
}
