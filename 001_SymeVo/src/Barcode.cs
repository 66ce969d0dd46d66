/*
 * Renders the stored text as a QR code into the RawImage on the same object. Setting mStrInfo to a
 * new, non-empty value stores it and rebuilds the texture. Start caches the RawImage and builds
 * once more. MakeBarcode returns early until both the text and the RawImage are present, so text
 * set before Start is drawn when Start runs.
 */
using UnityEngine;
using ZXing;
using ZXing.Common;
using UnityEngine.UI;

[RequireComponent(typeof(RawImage))]
public class Barcode : MonoBehaviour
{
    string _strInfo = string.Empty;
    RawImage rawImage = null;

    public string mStrInfo
    {
        set
        {
            // Values that are empty or equal to the current text are dropped, so the QR code is
            // rebuilt only when the text changes.
            if (value == _strInfo ||string.IsNullOrEmpty(value))
            {
                return;
            }
            _strInfo = value;
            MakeBarcode();
        }
    }

    // Use this for initialization
    void Start()
    {
        rawImage = gameObject.GetComponent<RawImage>();
        if (rawImage == null)
        {
            return;
        }
        MakeBarcode();
    }

    public void MakeBarcode()
    {
        if (string.IsNullOrEmpty(_strInfo))
        {
            return;
        }
        if (rawImage == null)
        {
            return;
        }

        // The same 256 by 256 size goes to both the texture and Encode, so the returned pixels
        // fill the texture. A new texture is created on each rebuild.
        int width = 256;
        int height = 256;
        TextureFormat format = TextureFormat.RGB24;
        Texture2D tex = new Texture2D(width, height, format, false);
        Color32[] colors = Encode(_strInfo, width, height);
        tex.SetPixels32(colors);
        // Apply uploads the pixels set above to the GPU. Without it, the RawImage would show the
        // texture's initial contents.
        tex.Apply();
        rawImage.texture = tex;
    }

    public static Color32[] Encode(string textForEncoding, int width, int height)
    {
        var writer = new BarcodeWriter
        {
            Format = BarcodeFormat.QR_CODE,
            Options = new EncodingOptions
            {
                Height = height,
                Width = width
            }
        };
        return writer.Write(textForEncoding);
    }
}
