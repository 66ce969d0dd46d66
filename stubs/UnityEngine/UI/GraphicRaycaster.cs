// Stand-in for Unity's UnityEngine.UI.GraphicRaycaster (the engine is not on this machine): its event camera is
// the canvas's (none for an overlay canvas); there is no real pointer to cast for.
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

        public override Camera eventCamera
        {
            get
            {
                Canvas canvas = GetComponent<Canvas>();
                if (canvas == null || canvas.renderMode == RenderMode.ScreenSpaceOverlay)
                    return null;
                return canvas.worldCamera != null ? canvas.worldCamera : Camera.main;
            }
        }
    }
}
