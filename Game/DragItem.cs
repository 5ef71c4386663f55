/*
 * Forwards uGUI drag events from an item to its owning DragItemPanel, moving the panel's drag
 * image while dragging and hiding it at the end, and on drag start reports the item's name suffix
 * through BeginDragCall.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;

public class DragItem : MonoBehaviour,IDragHandler,IBeginDragHandler,IEndDragHandler
{
    //自己所属的panel
    public DragItemPanel dragItemPanel;
    public Action<String> BeginDragCall;
    public void OnDrag(PointerEventData eventData)
    {
        if (this.dragItemPanel != null)
        {
            dragItemPanel.moveItem(eventData);
        }
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        if(this.dragItemPanel!=null)
        {
            dragItemPanel.hideItem();
        }
    }
    public void OnBeginDrag(PointerEventData eventData)
    {
        if(this.dragItemPanel!=null)
        {
            // Takes the part after the first underscore, e.g. "Item_7" gives "7"; the object name
            // needs at least one underscore.
            String[] name = transform.name.Split('_');
            if(BeginDragCall!=null)
            {
                BeginDragCall(name[1]);
            }
        }
    }
   
}
