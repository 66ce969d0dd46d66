// Stand-in for Unity's UnityEngine.UI.InputField (the engine is not on this machine): keeps its text (null reads
// back as ""). There is no keyboard: a test sets the text.
namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        string m_Text = "";

        protected InputField()
        {
        }

        public string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }
    }
}
