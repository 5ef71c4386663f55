// Stand-in for UnityEngine.UI's layout, scrolling and canvas helpers: they hold the values set on them; no layout pass runs.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class RectOffset
    {
        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
    }

    public abstract class LayoutGroup : MonoBehaviour
    {
        public RectOffset padding { get; set; } = new RectOffset();
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public Vector2 cellSize { get; set; } = new Vector2(100, 100);
        public Vector2 spacing { get; set; }
    }

    public class ScrollRect : MonoBehaviour
    {
        public enum MovementType
        {
            Clamped,
        }

        public RectTransform content { get; set; }
        public bool vertical { get; set; } = true;
        public MovementType movementType { get; set; }
    }

    public class RectMask2D : MonoBehaviour
    {
    }

    public class CanvasScaler : MonoBehaviour
    {
        public float matchWidthOrHeight { get; set; }
    }

    public class GraphicRaycaster : MonoBehaviour
    {
        // Widgets have no laid-out screen rects here, so a pointer is never over one: nothing is added.
        public void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
        }
    }
}
