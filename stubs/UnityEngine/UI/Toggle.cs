// Stand-in for Unity's UnityEngine.UI.Toggle and ToggleGroup (the engine is not on this machine): isOn fires
// onValueChanged on a change and keeps the group's rule (at most one on, and one stays on).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        /// <summary>
        /// graphic is never shown or hidden in this stub, unlike Unity, which fades it in and out
        /// as isOn changes.
        /// </summary>
        public Graphic graphic;
        // Not serialized, like Unity's runtime listeners: a copy keeps what its own constructor added.
        [NonSerialized]
        public readonly ToggleEvent onValueChanged = new ToggleEvent();
        ToggleGroup m_Group;
        bool m_IsOn;

        protected Toggle()
        {
        }

        public ToggleGroup group
        {
            get { return m_Group; }
            set { SetToggleGroup(value, true); }
        }

        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value)
                    return;
                m_IsOn = value;
                // This stub has no allowSwitchOff, so a group acts as Unity's does with it false:
                // turning off the last toggle on turns it back on, and onValueChanged still gets
                // true.
                if (m_Group != null && IsActive() && (m_IsOn || !m_Group.AnyTogglesOn()))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this);
                }
                onValueChanged.Invoke(m_IsOn);
            }
        }

        void SetToggleGroup(ToggleGroup newGroup, bool setMemberValue)
        {
            if (m_Group != null)
                m_Group.m_Toggles.Remove(this);
            if (setMemberValue)
                m_Group = newGroup;
            if (newGroup != null && IsActive())
            {
                if (!newGroup.m_Toggles.Contains(this))
                    newGroup.m_Toggles.Add(this);
                if (m_IsOn)
                    newGroup.NotifyToggleOn(this);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable())
                isOn = !isOn;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetToggleGroup(m_Group, false);
        }

        protected override void OnDisable()
        {
            SetToggleGroup(null, false);
            base.OnDisable();
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        [NonSerialized]
        internal readonly List<Toggle> m_Toggles = new List<Toggle>();

        protected ToggleGroup()
        {
        }

        /// <summary>Turns every other toggle of the group off.</summary>
        public void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle t in m_Toggles.ToArray())
            {
                if (t != toggle)
                    t.isOn = false;
            }
        }

        public bool AnyTogglesOn()
        {
            return m_Toggles.Exists(t => t.isOn);
        }
    }
}
