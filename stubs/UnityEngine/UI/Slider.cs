// Stand-in for Unity's UnityEngine.UI.Slider (the engine is not on this machine): value is clamped to 0..1 and
// fires onValueChanged when it changes; there are no visuals.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float>
        {
        }

        float m_Value;
        // Not serialized, like Unity's runtime listeners: a copy keeps what its own constructor added.
        [NonSerialized]
        readonly SliderEvent m_OnValueChanged = new SliderEvent();

        protected Slider()
        {
        }

        public virtual float value
        {
            get { return m_Value; }
            set
            {
                float v = Mathf.Clamp01(value);
                if (m_Value == v)
                    return;
                m_Value = v;
                m_OnValueChanged.Invoke(v);
            }
        }

        public SliderEvent onValueChanged
        {
            get { return m_OnValueChanged; }
        }
    }
}
