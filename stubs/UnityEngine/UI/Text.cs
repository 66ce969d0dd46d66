// Stand-in for Unity's UnityEngine.UI.Text (the engine is not on this machine): keeps the string (null reads
// back as "", as in Unity) and the text settings; nothing is drawn.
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
            set { m_Text = value ?? ""; }
        }

        public int fontSize { get; set; } = 14;
        public TextAnchor alignment { get; set; }
    }
}
