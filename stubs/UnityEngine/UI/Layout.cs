// Stand-in for Unity's UnityEngine.UI layout components (the engine is not on this machine): no layout is
// computed, so ForceRebuildLayoutImmediate leaves the rects as they are.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class LayoutElement : UIBehaviour
    {
        protected LayoutElement()
        {
        }

        public virtual float minHeight { get; set; } = -1f;
    }

    public class ContentSizeFitter : UIBehaviour
    {
        protected ContentSizeFitter()
        {
        }
    }

    public static class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
        }
    }
}
