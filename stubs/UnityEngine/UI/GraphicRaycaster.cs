// Stand-in for Unity's UnityEngine.UI.GraphicRaycaster (the engine is not on this machine): there is no real
// pointer to cast for.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : BaseRaycaster
    {
        public enum BlockingObjects
        {
            None = 0
        }

        public bool ignoreReversedGraphics { get; set; } = true;
        public BlockingObjects blockingObjects { get; set; }

        protected GraphicRaycaster()
        {
        }
    }
}
