/*
 * Removes link tags from the set text, draws the text mesh from the result, then adds underline
 * bars and pooled emoji images on top of it. SetVerticesDirty rebuilds the shown string and the
 * link list each time it runs. OnPopulateMesh turns each link's character range into boxes on
 * screen, and OnPointerClick tests a click against those boxes. Link ranges and emoji places both
 * find their vertex by taking a character index of the shown string times four.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using LuaInterface;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Text with clickable links, &lt;a href=name&gt;label&lt;/a&gt;: the label is shown (in underLineColor
    /// unless m_bUseHrefStrColor keeps its own colours) and underlined, and a click on it hands the name to
    /// m_OnHrefClick and HrefClickLua. Each &lt;quad .../&gt; of the text shows the next emoji added
    /// (AddEmoji), as a SequenceImage copied from m_Img and kept in m_ImagesPool.
    /// </summary>
    public class RichLinkText : Text, IPointerClickHandler
    {
        public delegate void OnHrefClick(string href);

        /// <summary>
        /// Holds the character range [startIndex, endIndex) of a link label in the shown string,
        /// the link's name, and one box per line the label spans. The boxes are refilled on every
        /// mesh build.
        /// </summary>
        class HrefInfo
        {
            public int startIndex;
            public int endIndex;
            public string name;
            public readonly List<Rect> boxes = new List<Rect>();
        }

        const float UnderLineHeight = 2f;
        /// <summary>
        /// Group 1 is the link name, up to the first space or '&gt;'. Group 2 is the label, matched
        /// lazily so each link ends at its first closing tag. Singleline lets a label span line
        /// breaks.
        /// </summary>
        static readonly Regex s_HrefRegex = new Regex(@"<a href=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Singleline);
        static readonly Regex s_QuadRegex = new Regex(@"<quad[^>]*/>");

        public static Color32 underLineColor = new Color32(0, 160, 255, 255);

        public List<SequenceImage> m_ImagesPool = new List<SequenceImage>();
        public string atlas;
        public string[] spriteName;
        public GameObject m_Img;
        public List<Sprite[]> m_EmojiInfoList = new List<Sprite[]>();
        public bool m_bUseHrefStrColor;
        public OnHrefClick m_OnHrefClick;
        public LuaFunction HrefClickLua;

        /// <summary>
        /// GetOutputText rebuilds this list and OnPopulateMesh fills its boxes, which
        /// OnPointerClick then reads. A click can only hit a link once a mesh has been built from
        /// the current text.
        /// </summary>
        readonly List<HrefInfo> m_HrefInfos = new List<HrefInfo>();
        string m_OutputText = "";

        public override void SetVerticesDirty()
        {
            // The shown string is worked out here, before the mesh is built, so the link list is
            // ready when OnPopulateMesh reads it.
            m_OutputText = GetOutputText(m_Text);
            base.SetVerticesDirty();
        }

        public void AddEmoji(Sprite[] frames)
        {
            m_EmojiInfoList.Add(frames);
            SetVerticesDirty();
        }

        public void ClearEmoji()
        {
            m_EmojiInfoList.Clear();
            SetVerticesDirty();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            Vector2 local;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, eventData.position, eventData.pressEventCamera, out local))
            {
                return;
            }
            // The first box that contains the point wins. Both the C# delegate and the Lua
            // function get the name, and no later link is tested.
            foreach (HrefInfo info in m_HrefInfos)
            {
                foreach (Rect box in info.boxes)
                {
                    if (box.Contains(local))
                    {
                        if (m_OnHrefClick != null)
                        {
                            m_OnHrefClick(info.name);
                        }
                        if (HrefClickLua != null)
                        {
                            HrefClickLua.Call(info.name);
                        }
                        return;
                    }
                }
            }
        }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            // Text draws from m_Text, so it is swapped to the tag-free string for the base build
            // and then put back. The text property keeps its tags.
            string original = m_Text;
            m_Text = m_OutputText;
            base.OnPopulateMesh(toFill);
            m_Text = original;

            UIVertex vert = new UIVertex();
            foreach (HrefInfo info in m_HrefInfos)
            {
                info.boxes.Clear();
                // Clamping to the vertex count skips any label that lies past the drawn text. An
                // empty label makes start equal to end, so it gets no box.
                int end = Mathf.Min(info.endIndex * 4, toFill.currentVertCount);
                if (info.startIndex * 4 >= end)
                {
                    continue;
                }
                // A vertex left of the box so far starts the box of the next line.
                toFill.PopulateUIVertex(ref vert, info.startIndex * 4);
                Bounds bounds = new Bounds(vert.position, Vector3.zero);
                for (int i = info.startIndex * 4; i < end; i++)
                {
                    toFill.PopulateUIVertex(ref vert, i);
                    // Glyphs on a line run left to right, so a vertex left of the box means the
                    // label has wrapped. A label split over two lines gives two boxes.
                    if (vert.position.x < bounds.min.x)
                    {
                        info.boxes.Add(new Rect(bounds.min, bounds.size));
                        bounds = new Bounds(vert.position, Vector3.zero);
                    }
                    bounds.Encapsulate(vert.position);
                }
                info.boxes.Add(new Rect(bounds.min, bounds.size));
            }
            foreach (HrefInfo info in m_HrefInfos)
            {
                foreach (Rect box in info.boxes)
                {
                    AddUnderLine(toFill, box);
                }
            }
            PlaceEmoji(toFill);
        }

        void AddUnderLine(VertexHelper toFill, Rect box)
        {
            int first = toFill.currentVertCount;
            toFill.AddVert(new Vector3(box.xMin, box.yMin, 0f), underLineColor, Vector2.zero);
            toFill.AddVert(new Vector3(box.xMax, box.yMin, 0f), underLineColor, Vector2.zero);
            // Two triangles make a bar UnderLineHeight units tall just under the box's bottom
            // edge, in underLineColor with zero UVs.
            toFill.AddVert(new Vector3(box.xMax, box.yMin - UnderLineHeight, 0f), underLineColor, Vector2.zero);
            toFill.AddVert(new Vector3(box.xMin, box.yMin - UnderLineHeight, 0f), underLineColor, Vector2.zero);
            toFill.AddTriangle(first, first + 1, first + 2);
            toFill.AddTriangle(first + 2, first + 3, first);
        }

        // The k-th quad tag shows the k-th emoji at its place, a pooled image for each; the rest of the pool hides.
        void PlaceEmoji(VertexHelper toFill)
        {
            int used = 0;
            UIVertex vert = new UIVertex();
            foreach (Match quad in s_QuadRegex.Matches(m_OutputText))
            {
                // Stops when the emojis run out or a quad lies past the drawn vertices. For
                // example, three quads and two emojis show two images.
                if (used >= m_EmojiInfoList.Count || quad.Index * 4 >= toFill.currentVertCount)
                {
                    break;
                }
                if (used == m_ImagesPool.Count)
                {
                    if (m_Img == null)
                    {
                        break;
                    }
                    GameObject go = Instantiate(m_Img);
                    // Passing false keeps the clone's local position, rotation and scale as they
                    // were in m_Img.
                    go.transform.SetParent(transform, false);
                    m_ImagesPool.Add(go.GetComponent<SequenceImage>());
                }
                SequenceImage image = m_ImagesPool[used];
                toFill.PopulateUIVertex(ref vert, quad.Index * 4);
                image.gameObject.SetActive(true);
                image.rectTransform.sizeDelta = new Vector2(fontSize, fontSize);
                // The image is a fontSize square, centred half a font size right of and below the
                // first vertex of the quad's character.
                image.rectTransform.localPosition = vert.position + new Vector3(fontSize * 0.5f, -fontSize * 0.5f, 0f);
                // The frames are copied into a new list, and the sequence restarts at its first
                // sprite.
                image.SpriteSequence = new List<Sprite>(m_EmojiInfoList[used]);
                image.UpdateSpriteSequence();
                used++;
            }
            // Pooled images beyond those used are hidden rather than destroyed, so the next build
            // can reuse them.
            for (int i = used; i < m_ImagesPool.Count; i++)
            {
                m_ImagesPool[i].gameObject.SetActive(false);
            }
        }

        string GetOutputText(string text)
        {
            StringBuilder builder = new StringBuilder();
            m_HrefInfos.Clear();
            int indexText = 0;
            foreach (Match match in s_HrefRegex.Matches(text))
            {
                builder.Append(text, indexText, match.Index - indexText);
                if (!m_bUseHrefStrColor)
                {
                    // With the default underLineColor this writes <color=#00a0ffff>.
                    builder.AppendFormat("<color=#{0:x2}{1:x2}{2:x2}{3:x2}>", underLineColor.r, underLineColor.g, underLineColor.b, underLineColor.a);
                }
                // Start is taken after the colour tag, so the range covers only the label. Quotes
                // around the name are trimmed, so href="shop" gives shop.
                HrefInfo info = new HrefInfo { startIndex = builder.Length, name = match.Groups[1].Value.Trim('"', '\'') };
                builder.Append(match.Groups[2].Value);
                info.endIndex = builder.Length;
                if (!m_bUseHrefStrColor)
                {
                    builder.Append("</color>");
                }
                m_HrefInfos.Add(info);
                indexText = match.Index + match.Length;
            }
            // Text after the last link, or all of it when there is no link, is copied unchanged.
            // Quad tags stay in the shown string for PlaceEmoji.
            builder.Append(text, indexText, text.Length - indexText);
            return builder.ToString();
        }
    }
}
