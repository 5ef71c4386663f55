/*
 * Moves a drag image inside this panel's rectangle to follow the pointer, sets its icon sprite
 * when shown, and hides it when a drag ends.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DragItemPanel : MonoBehaviour
{
    //拖动物体
    public Image dragImg;

    private Image icon;
    private RectTransform rt;

    void Start()
    {
        rt = this.transform as RectTransform;

    }

    public void moveItem(PointerEventData eventData)
    {
        Vector2 _pos = eventData.position;

        Vector2 _lp;
        // Converts the screen point to panel-local coordinates, then clamps each axis between
        // rect.x (or rect.y) and its absolute value; for a centred pivot and width 400, rect.x is
        // -200, so x is held to -200..200.
        bool isRect = RectTransformUtility.ScreenPointToLocalPointInRectangle(rt, _pos, eventData.enterEventCamera, out _lp);

        if (_lp.x < rt.rect.x)
        {
            _lp.x = rt.rect.x;
        }

        if (_lp.x > Mathf.Abs(rt.rect.x))
        {
            _lp.x = Mathf.Abs(rt.rect.x);
        }

        if (_lp.y < rt.rect.y)
        {
            _lp.y = rt.rect.y;
        }

        if (_lp.y > Mathf.Abs(rt.rect.y))
        {
            _lp.y = Mathf.Abs(rt.rect.y);
        }

        dragImg.rectTransform.anchoredPosition = _lp;
    }

    public void setDragIcon(Sprite _img)
    {
        dragImg.gameObject.SetActive(true);
        // The Icon child is looked up once and cached for later calls.
        if (icon == null)
        {
            icon = dragImg.transform.Find("Icon").GetComponent<Image>();
        }

        icon.overrideSprite = _img;

    }
    public void hideItem()
    {
        dragImg.gameObject.SetActive(false);
    }
}
