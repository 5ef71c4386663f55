/*
 * Renders UI text where `<a=name>text</a>` markup becomes red clickable text and short key tokens
 * become emoji quads whose uv1 points into an emoji sprite sheet. GetOutputText, called from
 * SetVerticesDirty and OnPopulateMesh, builds the display string and records each link's vertex
 * range. OnPopulateMesh runs the text generator on that string and turns each matched token's
 * first quad into a squared emoji quad. It skips the token's remaining quads, offsets later glyphs
 * horizontally and then builds hit boxes for each link from the emitted vertices. OnPointerClick
 * tests a click against those boxes and calls onHrefClick with the link name, or the BackFunc from
 * SetFunc when no box is hit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System;
using System.Text;
public class EmojiText : Text, IPointerClickHandler
{
    //是否是大图动画表情
    private const bool EMOJI_LARGE = true;

    /// <summary>
    /// Maps each emoji key to its sheet position and size. It is shared by every instance and
    /// filled on the first OnPopulateMesh. If the asset fails to load, it stays empty and is not
    /// loaded again.
    /// </summary>
    private static Dictionary<string, EmojiInfo> EmojiIndex = null;

    /// <summary>
    /// Group 1 is the link name, which cannot contain spaces, newlines or '&gt;', and group 2 is
    /// the shown text. The lazy match keeps adjacent links separate.
    /// </summary>
    public static readonly Regex s_HrefRegex = new Regex(@"<a=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Singleline);

    /// <summary>
    /// Reused by every GetOutputText call, which resets its length first.
    /// </summary>
    protected static readonly StringBuilder s_TextBuilder = new StringBuilder();

    BackFunc m_CallFunc;

    /// <summary>
    /// 文本处理之后真实输出显示的string数据结构,此时<a>..</a>被替换成了<color=..>..</color>子串显示
    /// </summary>
    private string m_OutputText;

    public delegate void VoidOnHrefClick(string hefName);
    /// <summary>
    /// 点击回调接口
    /// </summary>
    public VoidOnHrefClick onHrefClick;

    public override void SetVerticesDirty()
    {
        base.SetVerticesDirty();
        // Recomputing here keeps m_OutputText and the link list current for layout queries made
        // before the next mesh rebuild.
        m_OutputText = GetOutputText(text);
    }

    /// <summary>
    /// Both preferred sizes measure the processed string, so link markup adds no width.
    /// </summary>
    public override float preferredWidth
    {
        get
        {
            var settings = GetGenerationSettings(Vector2.zero);

            var result = cachedTextGeneratorForLayout.GetPreferredWidth(m_OutputText, settings) / pixelsPerUnit;

            return result;
        }
    }
    public override float preferredHeight
    {
        get
        {
            var settings = GetGenerationSettings(new Vector2(rectTransform.rect.size.x, 0.0f));

            settings.fontSize = fontSize;
            return cachedTextGeneratorForLayout.GetPreferredHeight(m_OutputText, settings) / pixelsPerUnit;
        }
    }


    /// <summary>
    /// Sprite-sheet origin and size of one emoji. len is the matched key's length in characters and
    /// is set per match.
    /// </summary>
    private struct EmojiInfo
    {
        public float x;
        public float y;
        public float size;
        public int len;
    }

    /// <summary>
    /// Scratch quad, refilled for every quad emitted.
    /// </summary>
    readonly UIVertex[] m_TempVerts = new UIVertex[4];
    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        if (font == null)
            return;

        if (null == EmojiIndex)
        {
            EmojiIndex = new Dictionary<string, EmojiInfo>();
            var spriteAsset = MonoSingleton<ResourceManager>.instance.Load<EmojiSpriteAssets>(@"Image/Chat/emoji_tex");
            if (null != spriteAsset)
            {
                var listSpriteGroup = spriteAsset.listSpriteGroup;
                for (int i = 0; i < listSpriteGroup.Count; i++)
                {
                    var info = new EmojiInfo();
                    info.x = listSpriteGroup[i].Pos.x;
                    info.y = listSpriteGroup[i].Pos.y;
                    info.size = listSpriteGroup[i].Size;
                    info.len = 0;
                    EmojiIndex.Add(listSpriteGroup[i].RealKey, info);
                }
            }
        }

        m_OutputText = GetOutputText(text);
        Dictionary<int, EmojiInfo> emojiIndices = new Dictionary<int, EmojiInfo>();
        if (supportRichText)//替代图标
        {
            // Every position in the processed text is tried as a key of one optional '%' or '&'
            // followed by one optional lowercase letter. Hits are stored by character index, which
            // the loop below looks up as quad index i / 4.
            var matches = Regex.Matches(m_OutputText, @"[%&]?[a-z]?");
            for (int im = 0; im < matches.Count; im++)
            {
                EmojiInfo emojiRect;
                if (EmojiIndex.TryGetValue(matches[im].Value, out emojiRect))
                {
                    emojiRect.len = matches[im].Length;
                    emojiIndices.Add(matches[im].Index, emojiRect);
                }
            }
        }

        // Set around Populate, as Text.OnPopulateMesh does, so a font texture rebuild there does
        // not queue another mesh rebuild.
        m_DisableFontTextureRebuiltCallback = true;

        //经过处理后，真实显示的内容格式
        var extents = rectTransform.rect.size;
        var settings = GetGenerationSettings(extents);
        // The generator reads m_Text, so m_Text is swapped to the processed string for Populate
        // and then restored, and text keeps its markup.
        var orgText = m_Text;
        m_Text = m_OutputText;
        cachedTextGenerator.Populate(m_Text, settings);
        m_Text = orgText;

        var rect = rectTransform.rect;
        var pivot = GetTextAnchorPivot(alignment);
        Vector2 filledPivot = Vector2.zero;
        filledPivot.x = Mathf.Lerp(rect.xMin, rect.xMax, pivot.x);
        filledPivot.y = Mathf.Lerp(rect.yMin, rect.yMax, pivot.y);
        // padding is the pixel-snap offset of the pivot. When it is non-zero, glyphs are copied
        // with only that offset and no emoji handling.
        Vector2 padding = PixelAdjustPoint(filledPivot) - filledPivot;
        var verts = cachedTextGenerator.verts;
        float unitsPerPixel = 1 / pixelsPerUnit;

        // The last quad of the generator output is not emitted.
        int vertCount = verts.Count - 4;

        toFill.Clear();

        if (padding != Vector2.zero)
        {
            for (int i = 0; i < vertCount; ++i)
            {
                // i & 3 is the corner within the current quad, and the quad is emitted once its
                // fourth corner is filled.
                var tempVertsIndex = i & 3;
                m_TempVerts[tempVertsIndex] = verts[i];
                m_TempVerts[tempVertsIndex].position *= unitsPerPixel;
                m_TempVerts[tempVertsIndex].position.x += padding.x;
                m_TempVerts[tempVertsIndex].position.y += padding.y;
                if (tempVertsIndex == 3)
                {
                    toFill.AddUIVertexQuad(m_TempVerts);
                }
            }
        }
        else
        {
            // final_offsetX is the horizontal shift subtracted from glyphs, cur_offsetX is the
            // shift carried to the next line, and cur_offsetY is the current line's top, used to
            // detect wraps.
            float final_offsetX = 0;
            float cur_offsetX = 0;
            float cur_offsetY = 0;


            if (vertCount > 0)
            {
                cur_offsetY = verts[3].position.y;
            }

            for (int i = 0; i < vertCount; ++i)
            {
                EmojiInfo emojiRect; 
                var imgIndex = i / 4;
                // The token's first character quad becomes the emoji: its corners are copied in
                // reverse order and widened using the next character's quad widths. Left corners
                // move by a sixth of what the right corners move.
                if (emojiIndices.TryGetValue(imgIndex, out emojiRect))
                {
                    //记录匹配的替换标识符位置信息，后续只需根据图片的size和x/y位置进行quaud扩展(加上适当的缩小)
                    HrefInfosIndexAdjust(i);

                    //计算字符行基础宽度
                    float rowBaseWidth = verts[i + 5].position.x - verts[i + 4].position.x;

                    //计算字符尾迹宽度
                    float tailWidth = verts[i + 6].position.x - verts[i + 7].position.x;

                    m_TempVerts[3] = verts[i + 0];
                    m_TempVerts[2] = verts[i + 1];
                    m_TempVerts[1] = verts[i + 2];
                    m_TempVerts[0] = verts[i + 3];

                    float wordGapAwidth = 6;
                    //处理一行中的一个表情符
                    //解决自定义表情和附近一行中的其他字符产生的重叠（或失去间隔）的问题
                    //左，上坐标
                    m_TempVerts[1].position += new Vector3(tailWidth, 0); //相对于起始的左上角点作补偿
                    //右，下坐标
                    m_TempVerts[2].position += new Vector3(rowBaseWidth, 0); //相对于起始的左上角点作补偿

                    //左，下坐标
                    m_TempVerts[0].position += new Vector3(tailWidth / wordGapAwidth, 0); //相对于起始的左上角点作补偿
                    //右，上坐标
                    m_TempVerts[3].position += new Vector3(rowBaseWidth / wordGapAwidth, 0); //相对于起始的左上角点作补偿

                    //保证表情尺寸大小一致
                    //当前字符和上一个字符的左上点差值
                    float tempVertsXR2  = m_TempVerts[2].position.x - m_TempVerts[3].position.x;
                    // Squares the emoji by moving corners 2 and 3 up by half the
                    // width-minus-height. A quad 30 wide and 20 tall gives incWidth 10, a shift of
                    // 5.
                    float tempVertsYR2R1 =  m_TempVerts[2].position.y - m_TempVerts[1].position.y;

                    //计算正方形需要的拉伸宽度空间
                    float incWidth = tempVertsXR2 - tempVertsYR2R1;
                    //在原有正方形的基础上加上这个拉伸宽度
                    m_TempVerts[2].position += new Vector3(0, incWidth / 2);
                    m_TempVerts[3].position += new Vector3(0, incWidth / 2);

                    float emojiOffsetX = 0;

                    // Vertex 0 below the tracked line top means this emoji starts a new line, so
                    // the carried shift becomes the line's shift.
                    if (verts[i + 0].position.y < cur_offsetY)
                    {
                        final_offsetX = cur_offsetX;
                        cur_offsetX = 0;
                        cur_offsetY = verts[i + 3].position.y;
                    }

                    emojiOffsetX = final_offsetX;

                    int offsetX = 0;

                    // Scans the token's later characters from the last one. If one sits at or
                    // above 1.5 times the first character's vertex-3 y, its x distance from corner
                    // 2 is added to final_offsetX and the scan stops. Otherwise offsetX ends at i
                    // + 4.
                    for (int ii = emojiRect.len - 1; ii > 0; ii--)
                    {
                        var index = i + (ii * 4 + 3);
                        if (verts.Count > index && verts[index].position.y >= verts[i + 3].position.y * 1.5)
                        {
                            final_offsetX = final_offsetX + (verts[i + ii * 4 + 1].position.x - m_TempVerts[2].position.x);
                            break;
                        }
                        offsetX = i + (4 * ii);
                    }

                    if (offsetX > 0)
                    {
                        // cur_offsetX becomes the x span from the second character to the vertex
                        // after the token, which is the width of the skipped characters, and it is
                        // carried to the next line.
                        var index = i + emojiRect.len * 4;
                        //防止到达最后位置了
                        if (index < verts.Count)
                        {
                            cur_offsetX = verts[index].position.x - verts[offsetX].position.x;
                        }
                    }

                    for (int ii = 0; ii < 4; ii++)
                    {
                        m_TempVerts[ii].position -= new Vector3(emojiOffsetX, 0);
                    }

                    // Positions go to UI units. uv1 holds the emoji's sheet square inset by
                    // size/64 on each side: size 32 gives 0.5, so corners run from x+0.5 to
                    // x+31.5.
                    m_TempVerts[0].position *= unitsPerPixel;
                    m_TempVerts[1].position *= unitsPerPixel;
                    m_TempVerts[2].position *= unitsPerPixel;
                    m_TempVerts[3].position *= unitsPerPixel;
                    float fixSpaceSize = (emojiIndices[imgIndex].size / 32f/2f);
                    m_TempVerts[0].uv1 = new Vector2(emojiIndices[imgIndex].x + fixSpaceSize, emojiIndices[imgIndex].y + fixSpaceSize);
                    m_TempVerts[1].uv1 = new Vector2(emojiIndices[imgIndex].x - fixSpaceSize + emojiIndices[imgIndex].size,emojiIndices[imgIndex].y + fixSpaceSize);
                    m_TempVerts[2].uv1 = new Vector2(emojiIndices[imgIndex].x - fixSpaceSize + emojiIndices[imgIndex].size,emojiIndices[imgIndex].y - fixSpaceSize + emojiIndices[imgIndex].size);
                    m_TempVerts[3].uv1 = new Vector2(emojiIndices[imgIndex].x + fixSpaceSize, emojiIndices[imgIndex].y - fixSpaceSize + emojiIndices[imgIndex].size);

                    toFill.AddUIVertexQuad(m_TempVerts);

                    // With the loop's own increment, this skips all len quads of the token. For
                    // len 2 that is 8 vertices.
                    i += 4 * emojiRect.len - 1;
                }
                else
                {
                    // Plain glyph: at a quad's first corner, a drop below the line top marks a
                    // wrap, and then every corner is shifted by the current line's offset.
                    var tempVertsIndex = i & 3;
                    //判断是否发生换行显示
                    if (tempVertsIndex == 0)
                    {
                        if (verts[i].position.y < cur_offsetY)
                        {
                            cur_offsetY = verts[i + 3].position.y;
                            final_offsetX = cur_offsetX;
                            cur_offsetX = 0;
                        }
                    }

                    m_TempVerts[tempVertsIndex] = verts[i];
                    m_TempVerts[tempVertsIndex].position -= new Vector3(final_offsetX, 0);
                    m_TempVerts[tempVertsIndex].position *= unitsPerPixel;
                    if (tempVertsIndex == 3)
                    {
                        toFill.AddUIVertexQuad(m_TempVerts);
                    }
                }

            }
        }

        m_DisableFontTextureRebuiltCallback = false;

        // Apply href clicking area
        UIVertex vert = new UIVertex();
        // Link boxes are rebuilt from the emitted vertices. A link that starts past the last
        // vertex gets no box.
        foreach (var hrefInfo in m_HrefInfos)
        {
            hrefInfo.boxes.Clear();
            if (hrefInfo.startIndex >= toFill.currentVertCount)
            {
                continue;
            }

            toFill.PopulateUIVertex(ref vert, hrefInfo.startIndex);
            var pos = vert.position;
            var bounds = new Bounds(pos, Vector3.zero);
            for (int i = hrefInfo.startIndex, m = hrefInfo.endIndex; i < m; i++)
            {
                if (i >= toFill.currentVertCount)
                {
                    break;
                }

                toFill.PopulateUIVertex(ref vert, i);
                pos = vert.position;
                // A vertex left of the box's start means the link wrapped, so the box so far is
                // stored and a new one begins at this vertex.
                if (pos.x < bounds.min.x) // 换行重算bounds
                {
                    hrefInfo.boxes.Add(new Rect(bounds.min, bounds.size));
                    bounds = new Bounds(pos, Vector3.zero);
                }
                else
                {
                    bounds.Encapsulate(pos); // 扩展bounds
                }
            }

            hrefInfo.boxes.Add(new Rect(bounds.min, bounds.size));
        }
    }

    /// <summary>
    /// 文本重新设定
    /// </summary>
    /// <param name="outputText"></param>
    /// <returns></returns>
    protected virtual string GetOutputText(string outputText)
    {
        // Rebuilds the display string and the link list together. Example: 'hi <a=x>go</a>' gives
        // 'hi', a non-breaking space and '<color=red>', length 14, before 'go'. So startIndex is
        // 56 and endIndex is (14+2-1)*4+3 = 63, the eight vertices of the two characters.
        s_TextBuilder.Length = 0;
        m_HrefInfos.Clear();
        var indexText = 0;
        // Non-breaking spaces keep the generator from wrapping lines at spaces.
        var b = outputText.Replace(" ", "\u00A0");
        outputText =b;
        foreach (Match match in s_HrefRegex.Matches(outputText))
        {
            s_TextBuilder.Append(outputText.Substring(indexText, match.Index - indexText));
            s_TextBuilder.Append("<color=red>");

            var group = match.Groups[1];

            var hrefInfo = new HrefInfo
            {

                startIndex = s_TextBuilder.Length * 4, // 超链接里的文本起始顶点索引
                endIndex = (s_TextBuilder.Length + match.Groups[2].Length - 1) * 4 + 3,
                name = group.Value
            };

            m_HrefInfos.Add(hrefInfo);
            s_TextBuilder.Append(match.Groups[2].Value);
            s_TextBuilder.Append("</color>");
            indexText = match.Index + match.Length;
        }

        s_TextBuilder.Append(outputText.Substring(indexText, outputText.Length - indexText));

        return s_TextBuilder.ToString();
    }

    /// <summary>
    /// 超链接信息类
    /// </summary>
    private class HrefInfo
    {
        public int startIndex;

        public int endIndex;

        public string name;

        /// <summary>
        /// Local-space rectangles, one per line the link covers. They are rebuilt on each mesh
        /// update and read by OnPointerClick.
        /// </summary>
        public readonly List<Rect> boxes = new List<Rect>();
    }
    /// <summary>
    /// 表情符替换索引调整
    /// </summary>
    /// <param name="imgIndex"></param>
    private void HrefInfosIndexAdjust(int imgIndex)
    {
        // Called once per emoji from the mesh loop. Every link starting after vertex imgIndex has
        // both indices moved back by 4 vertices.
        foreach (var hrefInfo in m_HrefInfos)
        {
            if (imgIndex < hrefInfo.startIndex)
            {
                hrefInfo.startIndex -= 4;
                hrefInfo.endIndex -= 4;
            }
        }

    }

    private readonly List<HrefInfo> m_HrefInfos = new List<HrefInfo>();

    /// <summary>
    /// Fallback handler that OnPointerClick calls when the click hits no link box.
    /// </summary>
    public void SetFunc(BackFunc fun)
    {
        m_CallFunc = fun;
    }

    //IPointerClickHandler
    public void OnPointerClick(PointerEventData eventData)
    {
        Vector2 lp;
        // The click is converted to the text's local space, the same space the boxes are stored
        // in.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, eventData.position, eventData.pressEventCamera, out  lp);

        foreach (var hrefInfo in m_HrefInfos)
        {
            var boxes = hrefInfo.boxes;
            for (var i = 0; i < boxes.Count; ++i)
            {
                // The first box containing the point wins. The click is consumed even if
                // onHrefClick is null, so the fallback handler does not run.
                if (boxes[i].Contains(lp))
                {
                    if (null != onHrefClick)
                    {
                        SoundDefine.PlayEffectOfButton();
                        onHrefClick(hrefInfo.name);
                    }

                    Debug.Log("点击了:" + hrefInfo.name);
                    return;
                }
            }
        }

        if (null != m_CallFunc)
        {
            SoundDefine.PlayEffectOfButton();
            // Invoked with a null argument, after the button sound.
            m_CallFunc.Invoke(null);
        }
    }
}
