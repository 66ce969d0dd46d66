// Stand-in for Unity's UnityEngine.UI.Mask (the engine is not on this machine): clipping is drawing, a no-op.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Mask : UIBehaviour
    {
        protected Mask()
        {
        }
    }
}
