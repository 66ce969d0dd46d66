// Stand-in for Unity's textures (the engine is not on this machine): Texture2D and RenderTexture keep real
// pixels in memory; nothing reaches a GPU (Graphics.Blit leaves its target as it was).
using System;
using System.Linq;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGB24 = 3,
        RGBA32 = 4
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Depth = 1,
        ARGBHalf = 2,
        Shadowmap = 3,
        RGB565 = 4,
        ARGB4444 = 5,
        ARGB1555 = 6,
        Default = 7,
        ARGB2101010 = 8,
        DefaultHDR = 9,
        ARGBFloat = 11,
        RGFloat = 12,
        RGHalf = 13,
        RFloat = 14,
        RHalf = 15,
        R8 = 16,
        ARGBInt = 17,
        RGInt = 18,
        RInt = 19,
        BGRA32 = 20,
        RGB111110Float = 22
    }

    public class Texture : Object
    {
        internal int m_Width;
        internal int m_Height;

        public virtual int width
        {
            get { return m_Width; }
        }

        public virtual int height
        {
            get { return m_Height; }
        }
    }

    public class Texture2D : Texture
    {
        internal Color[] m_Pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            m_Width = width;
            m_Height = height;
            format = textureFormat;
            m_Pixels = new Color[width * height];
        }

        public TextureFormat format { get; private set; }

        static Texture2D s_White;

        // A 4x4 white texture, made once.
        public static Texture2D whiteTexture
        {
            get
            {
                if (s_White == null)
                {
                    s_White = new Texture2D(4, 4);
                    for (int i = 0; i < s_White.m_Pixels.Length; i++)
                        s_White.m_Pixels[i] = Color.white;
                }
                return s_White;
            }
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < m_Width && y < m_Height)
                m_Pixels[y * m_Width + x] = color;
        }

        public void SetPixels(Color[] colors)
        {
            if (colors.Length != m_Pixels.Length)
                throw new ArgumentException("Texture2D.SetPixels: size of data to be filled was larger than the size of data available.");
            Array.Copy(colors, m_Pixels, colors.Length);
        }

        public void SetPixels32(Color32[] colors)
        {
            SetPixels(Array.ConvertAll(colors, c => (Color)c));
        }

        public Color32[] GetPixels32()
        {
            return Array.ConvertAll(m_Pixels, c => (Color32)c);
        }

        /// <summary>
        /// Takes the size of a PNG; its pixels are left blank (no image decoder here, as with missing art).
        /// Other data is refused.
        /// </summary>
        public bool LoadImage(byte[] data)
        {
            byte[] png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
            // Unity's LoadImage also decodes JPG data and fills the pixels, but this stub refuses
            // anything that fails this check.
            if (data == null || data.Length < 24 || !data.Take(8).SequenceEqual(png))
                return false;
            Resize(BigEndian(data, 16), BigEndian(data, 20));
            return true;
        }

        static int BigEndian(byte[] data, int at)
        {
            return data[at] << 24 | data[at + 1] << 16 | data[at + 2] << 8 | data[at + 3];
        }

        /// <summary>
        /// Empty here, whereas Unity's Apply uploads the changed pixels to the GPU.
        /// </summary>
        public void Apply()
        {
        }

        public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
        {
        }

        public bool Resize(int width, int height)
        {
            m_Width = width;
            m_Height = height;
            m_Pixels = new Color[width * height];
            return true;
        }

        /// <summary>Copies pixels of RenderTexture.active into this texture at (destX, destY).</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            RenderTexture rt = RenderTexture.active;
            // When no render texture is active, Unity reads from the screen, but this stub leaves
            // the texture unchanged.
            if (rt == null)
                return;
            for (int y = 0; y < (int)source.height; y++)
            {
                for (int x = 0; x < (int)source.width; x++)
                    SetPixel(destX + x, destY + y, rt.GetPixel((int)source.x + x, (int)source.y + y));
            }
        }
    }

    public class RenderTexture : Texture
    {
        internal readonly Color[] m_Pixels;

        public static RenderTexture active { get; set; }

        public RenderTexture(int width, int height, int depth)
        {
            m_Width = width;
            m_Height = height;
            this.depth = depth;
            m_Pixels = new Color[width * height];
        }

        public int depth { get; set; }

        public RenderBuffer colorBuffer
        {
            get { return new RenderBuffer(this); }
        }

        public RenderBuffer depthBuffer
        {
            get { return new RenderBuffer(this); }
        }

        /// <summary>
        /// Empty here, whereas Unity's Release frees the texture's GPU memory; this stub keeps its
        /// pixels.
        /// </summary>
        public void Release()
        {
        }

        internal Color GetPixel(int x, int y)
        {
            if (x < 0 || y < 0 || x >= m_Width || y >= m_Height)
                return new Color(0f, 0f, 0f, 0f);
            return m_Pixels[y * m_Width + x];
        }
    }

    /// <summary>The colour or depth buffer of a render texture.</summary>
    public struct RenderBuffer
    {
        internal readonly RenderTexture m_Texture;

        internal RenderBuffer(RenderTexture texture)
        {
            m_Texture = texture;
        }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest, Material mat)
        {
        }
    }
}
