// Stand-in for UnityEngine.UI's drawn widgets: Graphic, Text, Image, RawImage and VertexHelper. They hold their values; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        Color m_Color = Color.white;

        // Registered by other components at run time; a copy made by Instantiate starts without them.
        [NonSerialized] UnityAction m_OnDirtyVertsCallback;

        public virtual Color color
        {
            get { return m_Color; }
            set
            {
                m_Color = value;
                SetVerticesDirty();
            }
        }

        public virtual Material material { get; set; }

        public RectTransform rectTransform => (RectTransform)transform;

        // Unity rebuilds the mesh later; here the only effect is telling the listeners at once.
        public virtual void SetVerticesDirty()
        {
            m_OnDirtyVertsCallback?.Invoke();
        }

        public void RegisterDirtyVerticesCallback(UnityAction action)
        {
            m_OnDirtyVertsCallback += action;
        }

        // No canvas rebuild runs in the stand-in, so nothing calls this; subclasses may override it.
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
        }

        // No pixel-perfect canvas: points are already on the pixel grid.
        public Vector2 PixelAdjustPoint(Vector2 point) => point;
    }

    public class Text : Graphic
    {
        protected string m_Text = string.Empty;
        protected bool m_DisableFontTextureRebuiltCallback;

        [NonSerialized] TextGenerator m_TextCache;
        [NonSerialized] TextGenerator m_TextCacheForLayout;

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? string.Empty;
                if (m_Text == value) return;
                m_Text = value;
                SetVerticesDirty();
            }
        }

        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public TextAnchor alignment { get; set; } = TextAnchor.UpperLeft;
        public bool supportRichText { get; set; } = true;

        public TextGenerator cachedTextGenerator => m_TextCache ?? (m_TextCache = new TextGenerator());

        public TextGenerator cachedTextGeneratorForLayout => m_TextCacheForLayout ?? (m_TextCacheForLayout = new TextGenerator());

        // No canvas scaling, so one unit is one pixel.
        public float pixelsPerUnit => 1;

        public TextGenerationSettings GetGenerationSettings(Vector2 extents) =>
            new TextGenerationSettings { fontSize = fontSize, generationExtents = extents };

        public virtual float preferredWidth =>
            cachedTextGeneratorForLayout.GetPreferredWidth(m_Text, GetGenerationSettings(Vector2.zero)) / pixelsPerUnit;

        public virtual float preferredHeight =>
            cachedTextGeneratorForLayout.GetPreferredHeight(m_Text, GetGenerationSettings(new Vector2(rectTransform.rect.size.x, 0))) / pixelsPerUnit;

        // The anchors run left to right, then top to bottom: column 0..2 gives x 0, 0.5, 1; row 0..2 gives y 1, 0.5, 0.
        public static Vector2 GetTextAnchorPivot(TextAnchor anchor)
        {
            int i = (int)anchor;
            return new Vector2(i % 3 * 0.5f, 1 - i / 3 * 0.5f);
        }
    }

    public class Image : Graphic
    {
        Sprite m_OverrideSprite;
        float m_FillAmount = 1;

        public Sprite sprite { get; set; }

        // Shown instead of sprite while set.
        public Sprite overrideSprite
        {
            get { return m_OverrideSprite != null ? m_OverrideSprite : sprite; }
            set { m_OverrideSprite = value; }
        }

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp(value, 0, 1); }
        }

        // The placeholder sprites carry no pixel size, so the rect keeps the size it has.
        public void SetNativeSize()
        {
        }
    }

    public class RawImage : Graphic
    {
        public Texture texture { get; set; }
    }

    // The vertices a graphic's OnPopulateMesh emits, four per quad.
    public class VertexHelper
    {
        readonly List<UIVertex> m_Vertices = new List<UIVertex>();

        public int currentVertCount => m_Vertices.Count;

        public void Clear() => m_Vertices.Clear();

        public void AddUIVertexQuad(UIVertex[] verts)
        {
            for (int i = 0; i < 4; i++) m_Vertices.Add(verts[i]);
        }

        public void PopulateUIVertex(ref UIVertex vertex, int i) => vertex = m_Vertices[i];
    }
}
