// Stand-in for Unity's UnityEngine.EventSystems event data (the engine is not on this machine): BaseEventData,
// PointerEventData and RaycastResult hold what a test or the code puts in them; no real input fills them.
using UnityEngine;

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    public struct RaycastResult
    {
        public BaseRaycaster module;
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton
        {
            Left = 0
        }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public InputButton button { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public RaycastResult pointerPressRaycast { get; }

        /// <summary>The camera of the raycaster that found the pressed object (pointerPressRaycast.module).</summary>
        public Camera pressEventCamera
        {
            get { return pointerPressRaycast.module != null ? pointerPressRaycast.module.eventCamera : null; }
        }
    }
}
