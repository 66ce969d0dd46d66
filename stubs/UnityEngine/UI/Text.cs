// Stand-in for Unity's UnityEngine.UI.Text (the engine is not on this machine): keeps the string (null reads
// back as "", as in Unity) and the text settings; nothing is drawn. Its mesh has one quad (four vertices: top
// left, top right, bottom right, bottom left) for each character, rich-text tags included, as Unity 5 makes it:
// monospaced, fontSize / 2 wide and fontSize high, lines from the rect's top left, '\n' starting a new line.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        protected string m_Text = "";

        protected Text()
        {
        }

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? "";
                if (value == m_Text)
                    return;
                m_Text = value;
                SetVerticesDirty();
            }
        }

        public int fontSize { get; set; } = 14;
        public TextAnchor alignment { get; }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            toFill.Clear();
            RectTransform rt = transform as RectTransform;
            Rect r = rt != null ? rt.rect : new Rect();
            float w = fontSize * 0.5f, h = fontSize;
            Vector2 pen = new Vector2(r.xMin, r.yMax);
            for (int i = 0; i < m_Text.Length; i++)
            {
                float right = m_Text[i] == '\n' ? pen.x : pen.x + w;
                toFill.AddVert(new Vector3(pen.x, pen.y, 0f), color, Vector2.zero);
                toFill.AddVert(new Vector3(right, pen.y, 0f), color, Vector2.zero);
                toFill.AddVert(new Vector3(right, pen.y - h, 0f), color, Vector2.zero);
                toFill.AddVert(new Vector3(pen.x, pen.y - h, 0f), color, Vector2.zero);
                toFill.AddTriangle(4 * i, 4 * i + 1, 4 * i + 2);
                toFill.AddTriangle(4 * i + 2, 4 * i + 3, 4 * i);
                pen = m_Text[i] == '\n' ? new Vector2(r.xMin, pen.y - h) : new Vector2(right, pen.y);
            }
        }
    }
}
