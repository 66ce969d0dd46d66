// Stand-in for Unity's UnityEngine.Sprite (the engine is not on this machine): a rect of a texture. A sprite (a
// blank placeholder) gets a blank 1x1 texture of its own when first asked.
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        Texture2D m_Texture;
        Rect m_Rect;

        Sprite()
        {
        }

        public Texture2D texture
        {
            get
            {
                if (m_Texture == null)
                {
                    m_Texture = new Texture2D(1, 1);
                    m_Texture.name = name;
                    m_Rect = new Rect(0f, 0f, 1f, 1f);
                }
                return m_Texture;
            }
        }

        public Rect textureRect
        {
            get
            {
                Texture2D t = texture;
                return m_Rect;
            }
        }
    }
}
