/*
 * Button subclass that, when clicked, passes its Data object to the Callback delegate; Text reads
 * and writes the linked Text component.
 */
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace SymeVo
{
    public class UIButton : Button
    {
        public delegate void BtnOnCallback(object data);

        public Text m_Text = null;

        [HideInInspector]
        public string Text
        {
            get
            {
                // Reads give an empty string, and writes are dropped, when no Text component is
                // linked.
                return (m_Text != null) ? m_Text.text : string.Empty;
            }
            set
            {
                if(m_Text != null)
                {
                    m_Text.text = value;
                }
            }
        }

        private object m_BtnData = null;
        [HideInInspector]
        public object Data
        {
            get
            {
                return m_BtnData;
            }
            set
            {
                m_BtnData = value;
            }
        }

        private BtnOnCallback m_Callback = null;
        [HideInInspector]
        public BtnOnCallback Callback
        {
            get
            {
                return m_Callback;
            }
            set
            {
                m_Callback = value;
            }
        }

        /// <summary>
        /// Does nothing when no Callback is set. Callback is read at click time, so it can be
        /// assigned or replaced after Start has added this listener.
        /// </summary>
        private void OnCallback()
        {
            if (Callback != null)
            {
                Callback(Data);
            }
        }
        protected override void Start()
        {
            base.Start();
            onClick.AddListener(OnCallback);
        }
    }
}
