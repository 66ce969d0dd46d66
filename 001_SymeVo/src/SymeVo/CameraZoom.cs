using UnityEngine;
using UnityEngine.EventSystems;

namespace SymeVo
{
    /// <summary>
    /// The game camera around its parent (the pivot that follows the player): Distance away, turned m_X degrees
    /// about the up axis and m_Y degrees down, as it starts. A pinch on the zoom area (devices) or the mouse wheel
    /// (elsewhere, unless the pointer is over UI) zooms it m_BaseDelta units per pixel or wheel step, between
    /// m_MinDistance and m_MaxDistance (m_FarDistance in test mode). The zoom area's events call OnPointerDown/Up
    /// and OnDrag/OnEndDrag; no pinch counts while the joystick is held. m_IsZoom is true while a zoom goes on.
    /// LateUpdate places the camera while IsSetViewPort; m_ShowUIDistance is for Lua, which hears of each change.
    /// </summary>
    public class CameraZoom : MonoBehaviour
    {
        public float m_X;
        public float m_Y;
        public GameObject m_eventSystem;
        public JoyStick m_joyStick;
        public float m_MaxDistance = 12f;
        public float m_FarDistance = 30f;
        public float m_ShowUIDistance = 6f;
        public float m_MinDistance = 3f;
        public bool m_IsZoom;
        public bool IsSetViewPort = true;
        public float m_BaseDelta = 0.02f;
        public bool isInTestMode;

        float m_Distance = 8f;
        float m_InitDistance;
        float m_InitX;
        float m_InitY;
        bool m_PointerDown;

        /// <summary>
        /// Kept between the limits; a change is told to Lua's CameraManager (GlobalLua).
        /// </summary>
        public float Distance
        {
            get { return m_Distance; }
            set
            {
                float distance = Mathf.Clamp(value, m_MinDistance, isInTestMode ? m_FarDistance : m_MaxDistance);
                if (distance != m_Distance)
                {
                    m_Distance = distance;
                    if (GlobalLua.Instance != null)
                    {
                        GlobalLua.Instance.OnCameraDistanceChange(m_Distance);
                    }
                }
            }
        }

        void Start()
        {
            Vector3 local = transform.localPosition;
            if (local.sqrMagnitude > 0f)
            {
                Vector3 euler = Quaternion.LookRotation(-local).eulerAngles;
                m_X = euler.y;
                m_Y = euler.x;
                Distance = local.magnitude;
            }
            m_InitDistance = Distance;
            m_InitX = m_X;
            m_InitY = m_Y;
        }

        public bool isInitDist()
        {
            return Mathf.Approximately(Distance, m_InitDistance);
        }

        public void RevertInitSet()
        {
            Distance = m_InitDistance;
            m_X = m_InitX;
            m_Y = m_InitY;
        }

        public void SetToMin()
        {
            Distance = m_MinDistance;
        }

        public void OnPointerDown()
        {
            m_PointerDown = true;
        }

        public void OnPointerUp()
        {
            m_PointerDown = false;
            m_IsZoom = false;
        }

        public void OnDrag()
        {
            if (m_PointerDown)
            {
                OtherPlatFormScrollView();
            }
        }

        public void OnEndDrag()
        {
            m_IsZoom = false;
        }

        /// <summary>
        /// A pinch: two moving fingers zoom in as they spread and out as they close.
        /// </summary>
        public void OtherPlatFormScrollView()
        {
            if (Input.touchCount != 2 || (m_joyStick != null && m_joyStick.isJoyStickStart))
            {
                m_IsZoom = false;
                return;
            }
            Touch t0 = Input.GetTouch(0), t1 = Input.GetTouch(1);
            if (t0.phase != TouchPhase.Moved && t1.phase != TouchPhase.Moved)
            {
                return;
            }
            float before = ((t0.position - t0.deltaPosition) - (t1.position - t1.deltaPosition)).magnitude;
            float now = (t0.position - t1.position).magnitude;
            m_IsZoom = true;
            Distance -= (now - before) * m_BaseDelta;
        }

        /// <summary>
        /// The mouse wheel: forward zooms in.
        /// </summary>
        public void EditorScrollView()
        {
            float scroll = Input.GetAxis("Mouse ScrollWheel");
            EventSystem events = m_eventSystem != null ? m_eventSystem.GetComponent<EventSystem>() : null;
            m_IsZoom = scroll != 0f && (events == null || !events.IsPointerOverGameObject());
            if (m_IsZoom)
            {
                Distance -= scroll * m_BaseDelta;
            }
        }

        public void Update()
        {
            if (!Application.isMobilePlatform)
            {
                EditorScrollView();
            }
        }

        public void LateUpdate()
        {
            if (IsSetViewPort)
            {
                Quaternion turn = Quaternion.Euler(m_Y, m_X, 0f);
                transform.localRotation = turn;
                transform.localPosition = turn * new Vector3(0f, 0f, -Distance);
            }
        }
    }
}
