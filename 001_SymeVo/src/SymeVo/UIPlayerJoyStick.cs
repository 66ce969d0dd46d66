/*
 * Turns drags on this object into step-by-step world-space deltas passed to m_Callback. A press
 * records the pointer projected onto m_JoyObject's plane, and each drag reports the movement since
 * the previous drag event.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace SymeVo
{
    /// <summary>
    /// 摇杆拖动控制
    /// </summary>
    public class UIPlayerJoyStick : MonoBehaviour
    {
        public delegate void SetRotation(Vector3 v3);

        [SerializeField]
        RectTransform m_JoyObject;

        public SetRotation m_Callback;

        private PointerEventData m_Data;
        private Vector3 m_Position;

        void Awake()
        {
            EventTriggerListener.Get(gameObject).onDrag = OnDrag;
            EventTriggerListener.Get(gameObject).onDown = SetPosition;
        }

        void OnDrag(GameObject go)
        {
            m_Data = EventTriggerListener.Get(gameObject).myEventData;
            Vector3 pos;
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(m_JoyObject, m_Data.position, m_Data.pressEventCamera, out pos))
            {
                // Previous minus current, so dragging right gives a negative x; m_Callback must be
                // assigned before the first drag.
                m_Callback(m_Position - pos);
                m_Position = pos;
            }
        }
        void SetPosition(GameObject go)
        {
            // With more than one touch, the newest touch is used; otherwise the mouse position.
            if (Input.touches != null && Input.touches.Length > 1)
            {
                Touch touch = Input.touches[Input.touches.Length - 1];
                m_Position = touch.position;
            }
            else
            {
                m_Position = Input.mousePosition;
            }
            Canvas canvas = m_JoyObject.GetComponentInParent<Canvas>();
            // An Overlay canvas needs a null camera for this projection.
            Camera cam = (canvas == null || canvas.renderMode == RenderMode.ScreenSpaceOverlay) ? null : canvas.worldCamera;
            Vector3 worldPos;
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(m_JoyObject, m_Position, cam, out worldPos))
            {
                m_Position = worldPos;
            }
        }
    }
}
