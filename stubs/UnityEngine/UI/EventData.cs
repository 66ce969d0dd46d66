// Stand-in for Unity's UnityEngine.EventSystems event data (the engine is not on this machine): BaseEventData and
// PointerEventData hold what a test or the code puts in them; no real input fills them.
using UnityEngine;

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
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

        /// <summary>No raycaster found the pressed object (there is no real pointer), so there is no camera.</summary>
        public Camera pressEventCamera
        {
            get { return null; }
        }
    }
}
