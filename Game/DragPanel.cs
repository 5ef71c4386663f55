/*
 * Acts as a drop target: when something is dropped on it, the integer after the underscore in its
 * object name is passed to OnitCall. On the first drag over it, it also records the pointer
 * position in its own local space. FindInParents locates a component on an object or any of its
 * ancestors.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;

public class DragPanel : MonoBehaviour,IDragHandler,IDropHandler
{
    public System.Action<int> OnitCall;

    RectTransform rt;

    //上级画布的rect
    RectTransform canvasRt;

    //记录panel的Ugui坐标,仅记录初始坐标
    bool isFirst = true;

    Vector2 panelUguiPos = new Vector2();

    

    void Start()
    {
        rt = this.transform as RectTransform;
        // Needs a Canvas on this object or an ancestor; its rect is used for pointer conversion in
        // OnDrag.
        canvasRt = (FindInParents<Canvas>(this.gameObject)).transform as RectTransform;

    }


    public void OnDrag(PointerEventData eventData)
    {
        Vector2 _pos = eventData.position;
        Vector2 _lp= new Vector2();
       
        bool isRect = RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasRt, _pos, eventData.enterEventCamera, out _lp);
       

        // Only the first drag sets panelUguiPos; later drags leave it unchanged.
        if(isFirst)
        {
            isFirst = false;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rt, _pos, eventData.enterEventCamera, out panelUguiPos);
        }
    }


    public void OnDrop(PointerEventData eventData)
    {
        if(OnitCall!=null)
        {
            // The object name must be of the form prefix_N with N an integer, e.g. "Slot_3" passes
            // 3.
            OnitCall(int.Parse(this.gameObject.name.Split('_')[1]));
        }
        
    }

    /// <summary>
    /// Checks the object itself first, then walks up the parents, returning the nearest match, or
    /// null when none has one.
    /// </summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;

        T comp = go.GetComponent<T>();

        if (comp != null)
        {
            return comp;
        }

        Transform t = go.transform.parent;
        while (t != null && comp == null)
        {
            comp = t.gameObject.GetComponent<T>();
            t = t.parent;
        }

        return comp;
    }

}
