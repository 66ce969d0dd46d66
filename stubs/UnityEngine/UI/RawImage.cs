// Stand-in for Unity's UnityEngine.UI.RawImage (the engine is not on this machine).
using UnityEngine;

namespace UnityEngine.UI
{
    public class RawImage : MaskableGraphic
    {
        protected RawImage()
        {
        }

        public Texture texture { get; set; }
    }
}
