// Stand-in for Unity's text layout types (TextGenerator, TextGenerationSettings, TextAnchor, UIVertex) and RectTransformUtility.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor
    {
        UpperLeft = 0,
        UpperCenter = 1,
        UpperRight = 2,
        MiddleLeft = 3,
        MiddleCenter = 4,
        MiddleRight = 5,
        LowerLeft = 6,
        LowerCenter = 7,
        LowerRight = 8,
    }

    public struct UIVertex
    {
        public Vector3 position;
        public Vector2 uv1;
    }

    public struct TextGenerationSettings
    {
        public int fontSize;
        // Width and height of the box the text is laid out in (0 = unbounded).
        internal Vector2 generationExtents;
    }

    // A fixed-pitch layout: each character a fontSize/2 wide cell (CJK a full fontSize), lines 1.2 fontSize high.
    public class TextGenerator
    {
        readonly List<UIVertex> m_verts = new List<UIVertex>();

        public IList<UIVertex> verts => m_verts;

        static float CharWidth(char c, int fontSize) => c > 0x2E80 ? fontSize : fontSize * 0.5f;

        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            float widest = 0, line = 0;
            foreach (char c in str ?? "")
            {
                if (c == '\n') { line = 0; continue; }
                line += CharWidth(c, settings.fontSize);
                if (line > widest) widest = line;
            }
            return widest;
        }

        public float GetPreferredHeight(string str, TextGenerationSettings settings) =>
            Lines(str, settings).Count * settings.fontSize * 1.2f;

        // Four vertices per character (a quad), laid out line by line from the top-left.
        public bool Populate(string str, TextGenerationSettings settings)
        {
            m_verts.Clear();
            float lineHeight = settings.fontSize * 1.2f, y = 0;
            foreach (string line in Lines(str, settings))
            {
                float x = 0;
                foreach (char c in line)
                {
                    float w = CharWidth(c, settings.fontSize);
                    m_verts.Add(new UIVertex { position = new Vector3(x, y, 0) });
                    m_verts.Add(new UIVertex { position = new Vector3(x + w, y, 0) });
                    m_verts.Add(new UIVertex { position = new Vector3(x + w, y - settings.fontSize, 0) });
                    m_verts.Add(new UIVertex { position = new Vector3(x, y - settings.fontSize, 0) });
                    x += w;
                }
                y -= lineHeight;
            }
            return true;
        }

        // Splits on newlines and wraps at the box width when there is one.
        static List<string> Lines(string str, TextGenerationSettings settings)
        {
            var lines = new List<string>();
            float max = settings.generationExtents.x;
            foreach (string raw in (str ?? "").Split('\n'))
            {
                int start = 0;
                float width = 0;
                for (int i = 0; i < raw.Length; i++)
                {
                    float w = CharWidth(raw[i], settings.fontSize);
                    if (max > 0 && width + w > max && i > start)
                    {
                        lines.Add(raw.Substring(start, i - start));
                        start = i;
                        width = 0;
                    }
                    width += w;
                }
                lines.Add(raw.Substring(start));
            }
            return lines;
        }
    }

    public class RectTransformUtility
    {
        // Overlay canvases (cam == null) take screen pixels as world positions; otherwise the camera ray meets the rect's plane.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            if (rect == null) return false;
            Vector3 world;
            if (cam == null) world = new Vector3(screenPoint.x, screenPoint.y, rect.position.z);
            else
            {
                Ray ray = cam.ScreenPointToRay(screenPoint);
                Vector3 normal = rect.forward;
                float denom = Vector3.Dot(normal, ray.direction);
                if (System.Math.Abs(denom) < 1e-6f) return false;
                float t = Vector3.Dot(rect.position - ray.origin, normal) / denom;
                if (t < 0) return false;
                world = ray.GetPoint(t);
            }
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
    }
}
