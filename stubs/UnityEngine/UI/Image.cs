// Stand-in for Unity's UnityEngine.UI.Image (the engine is not on this machine): keeps its sprite, override
// sprite, type and fillAmount (clamped to 0..1 as in Unity).
using UnityEngine;

namespace UnityEngine.UI
{
    public class Image : MaskableGraphic
    {
        public enum Type
        {
            Filled = 3
        }

        Sprite m_OverrideSprite;
        float m_FillAmount = 1f;

        protected Image()
        {
        }

        public Sprite sprite { get; set; }
        public Type type { get; set; }

        /// <summary>The sprite shown: the override if one is set, else sprite.</summary>
        public Sprite overrideSprite
        {
            get { return m_OverrideSprite != null ? m_OverrideSprite : sprite; }
            set { m_OverrideSprite = value; }
        }

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp01(value); }
        }

        public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
        {
            return true;
        }
    }
}
