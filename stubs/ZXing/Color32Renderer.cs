// Stand-in for ZXing.Net's Unity flavour of Color32Renderer: the package's bit matrix as Color32 pixels, black on
// white, rows bottom up as a Texture2D takes them.
using UnityEngine;
using ZXing.Common;

namespace ZXing.Rendering
{
    public class Color32Renderer : IBarcodeRenderer<Color32[]>
    {
        static readonly Color32 Foreground = new Color32(0, 0, 0, 255);
        static readonly Color32 Background = new Color32(255, 255, 255, 255);

        public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content)
        {
            return Render(matrix, format, content, null);
        }

        public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            Color32[] pixels = new Color32[matrix.Width * matrix.Height];
            for (int y = 0; y < matrix.Height; y++)
            {
                int row = (matrix.Height - 1 - y) * matrix.Width;
                for (int x = 0; x < matrix.Width; x++)
                    pixels[row + x] = matrix[x, y] ? Foreground : Background;
            }
            return pixels;
        }
    }
}
