// Stand-in for Unity's UnityEngine.UI.InputField (the engine is not on this machine): setting text fires
// onValueChanged on a change; a click starts an edit and losing the selection ends it (onEndEdit). There is no
// keyboard: a test sets text between the two.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class InputField : Selectable, IPointerClickHandler, IDeselectHandler
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        string m_Text = "";
        bool m_Editing;
        // Not serialized, like Unity's runtime listeners: a copy keeps what its own constructor added.
        [NonSerialized]
        readonly SubmitEvent m_OnEndEdit = new SubmitEvent();
        [NonSerialized]
        readonly OnChangeEvent m_OnValueChanged = new OnChangeEvent();

        protected InputField()
        {
        }

        public SubmitEvent onEndEdit
        {
            get { return m_OnEndEdit; }
        }

        public OnChangeEvent onValueChanged
        {
            get { return m_OnValueChanged; }
        }

        public string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? "";
                if (m_Text == value)
                    return;
                m_Text = value;
                m_OnValueChanged.Invoke(m_Text);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable())
                m_Editing = true;
        }

        public virtual void OnDeselect(BaseEventData eventData)
        {
            EndEdit();
        }

        protected override void OnDisable()
        {
            EndEdit();
            base.OnDisable();
        }

        void EndEdit()
        {
            if (!m_Editing)
                return;
            m_Editing = false;
            m_OnEndEdit.Invoke(m_Text);
        }
    }
}
