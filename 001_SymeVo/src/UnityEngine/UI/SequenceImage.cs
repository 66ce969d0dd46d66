using System.Collections.Generic;

namespace UnityEngine.UI
{
    /// <summary>
    /// An image that plays its sprites in turn, FrameTime seconds each, round and round (an animated
    /// emoji). UpdateSpriteSequence starts the sequence over from its first sprite.
    /// </summary>
    public class SequenceImage : Image
    {
        const float FrameTime = 0.1f;

        List<Sprite> m_Sequence = new List<Sprite>();
        int m_Frame;
        float m_Elapsed;

        public List<Sprite> SpriteSequence
        {
            get { return m_Sequence; }
            set { m_Sequence = value ?? new List<Sprite>(); }
        }

        public void UpdateSpriteSequence()
        {
            m_Frame = 0;
            m_Elapsed = 0f;
            sprite = m_Sequence.Count > 0 ? m_Sequence[0] : null;
        }

        void Update()
        {
            if (m_Sequence.Count < 2)
            {
                return;
            }
            m_Elapsed += Time.deltaTime;
            while (m_Elapsed >= FrameTime)
            {
                m_Elapsed -= FrameTime;
                m_Frame = (m_Frame + 1) % m_Sequence.Count;
                sprite = m_Sequence[m_Frame];
            }
        }
    }
}
