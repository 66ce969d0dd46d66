using UnityEngine;
using UnityEngine.EventSystems;

namespace SymeVo
{
    /// <summary>
    /// Pointer events of a UI object, as delegates. The data of the last event stays in myEventData for the
    /// handler to read.
    /// </summary>
    public class EventTriggerListener : MonoBehaviour, IPointerDownHandler, IDragHandler
    {
        public delegate void VoidDelegate(GameObject go);

        public delegate void VoidDelegate2(GameObject go, bool state);

        public VoidDelegate onDown;
        public VoidDelegate onDrag;
        public PointerEventData myEventData;

        /// <summary>
        /// The listener of go, added on first use.
        /// </summary>
        public static EventTriggerListener Get(GameObject go)
        {
            EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
            if (listener == null)
            {
                listener = go.AddComponent<EventTriggerListener>();
            }
            return listener;
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            myEventData = eventData;
            if (onDown != null)
            {
                onDown(gameObject);
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            myEventData = eventData;
            if (onDrag != null)
            {
                onDrag(gameObject);
            }
        }
    }
}
