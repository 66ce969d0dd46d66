// Stand-in for ZXing.Net's Unity flavour of BarcodeWriter (the ZXing.Net package has it only for platforms with
// their own bitmap types): a BarcodeWriter<Color32[]> of the package that renders with Color32Renderer.
using UnityEngine;
using ZXing.Rendering;

namespace ZXing
{
    public class BarcodeWriter : BarcodeWriter<Color32[]>
    {
        public BarcodeWriter()
        {
            Renderer = new Color32Renderer();
        }
    }
}
