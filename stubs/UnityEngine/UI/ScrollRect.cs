// Stand-in for Unity's UnityEngine.UI.ScrollRect (the engine is not on this machine), with Unity's movement:
// dragging moves the content (rubber-banded when Elastic), LateUpdate applies inertia, the elastic return and
// clamping, and fires onValueChanged with normalizedPosition whenever the content or the bounds moved.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public enum MovementType
        {
            Unrestricted = 0,
            Elastic = 1,
            Clamped = 2
        }

        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        const float k_DecelerationRate = 0.135f;
        // Not serialized, like Unity's runtime listeners: a copy keeps what its own constructor added.
        [NonSerialized]
        readonly ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        Vector2 m_PointerStartLocalCursor;
        Vector2 m_ContentStartPosition;
        Bounds m_ContentBounds;
        Bounds m_ViewBounds;
        Vector2 m_Velocity;
        bool m_Dragging;
        Vector2 m_PrevPosition;
        Bounds m_PrevContentBounds;
        Bounds m_PrevViewBounds;

        protected ScrollRect()
        {
        }

        public RectTransform content { get; set; }
        public RectTransform viewport { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public float elasticity { get; set; } = 0.1f;
        public bool inertia { get; set; } = true;

        public ScrollRectEvent onValueChanged
        {
            get { return m_OnValueChanged; }
        }

        public Vector2 velocity
        {
            get { return m_Velocity; }
            set { m_Velocity = value; }
        }

        RectTransform viewRect
        {
            get { return viewport != null ? viewport : (RectTransform)transform; }
        }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set
            {
                SetNormalizedPosition(value.x, 0);
                SetNormalizedPosition(value.y, 1);
            }
        }

        public float horizontalNormalizedPosition
        {
            get { return NormalizedPosition(0); }
            set { SetNormalizedPosition(value, 0); }
        }

        public float verticalNormalizedPosition
        {
            get { return NormalizedPosition(1); }
            set { SetNormalizedPosition(value, 1); }
        }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
                m_Velocity = Vector2.zero;
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive())
                return;
            UpdateBounds();
            RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out m_PointerStartLocalCursor);
            m_ContentStartPosition = content.anchoredPosition;
            m_Dragging = true;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!m_Dragging || eventData.button != PointerEventData.InputButton.Left || !IsActive())
                return;
            Vector2 localCursor;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out localCursor))
                return;
            UpdateBounds();
            Vector2 position = m_ContentStartPosition + (localCursor - m_PointerStartLocalCursor);
            Vector2 offset = CalculateOffset(position - content.anchoredPosition);
            position += offset;
            if (movementType == MovementType.Elastic)
            {
                if (offset.x != 0f)
                    position.x -= RubberDelta(offset.x, m_ViewBounds.size.x);
                if (offset.y != 0f)
                    position.y -= RubberDelta(offset.y, m_ViewBounds.size.y);
            }
            SetContentAnchoredPosition(position);
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
                m_Dragging = false;
        }

        protected override void OnDisable()
        {
            m_Dragging = false;
            m_Velocity = Vector2.zero;
            base.OnDisable();
        }

        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (!horizontal)
                position.x = content.anchoredPosition.x;
            if (!vertical)
                position.y = content.anchoredPosition.y;
            if (position != content.anchoredPosition)
            {
                content.anchoredPosition = position;
                UpdateBounds();
            }
        }

        protected virtual void LateUpdate()
        {
            if (content == null)
                return;
            UpdateBounds();
            float deltaTime = Time.unscaledDeltaTime;
            Vector2 offset = CalculateOffset(Vector2.zero);
            if (!m_Dragging && (offset != Vector2.zero || m_Velocity != Vector2.zero) && deltaTime > 0f)
            {
                Vector2 position = content.anchoredPosition;
                position.x = Move(position.x, offset.x, ref m_Velocity.x, deltaTime);
                position.y = Move(position.y, offset.y, ref m_Velocity.y, deltaTime);
                if (movementType == MovementType.Clamped)
                    position += CalculateOffset(position - content.anchoredPosition);
                SetContentAnchoredPosition(position);
            }
            if (m_Dragging && inertia && deltaTime > 0f)
            {
                Vector2 newVelocity = (content.anchoredPosition - m_PrevPosition) / deltaTime;
                m_Velocity += (newVelocity - m_Velocity) * Mathf.Clamp01(deltaTime * 10f);
            }
            if (m_ViewBounds != m_PrevViewBounds || m_ContentBounds != m_PrevContentBounds || content.anchoredPosition != m_PrevPosition)
            {
                m_OnValueChanged.Invoke(normalizedPosition);
                m_PrevPosition = content.anchoredPosition;
                m_PrevViewBounds = m_ViewBounds;
                m_PrevContentBounds = m_ContentBounds;
            }
        }

        // One axis of LateUpdate's motion: spring back when elastic and out of bounds, else decelerate.
        float Move(float position, float offset, ref float speed, float deltaTime)
        {
            if (movementType == MovementType.Elastic && offset != 0f)
            {
                position = SmoothDamp(position, position + offset, ref speed, elasticity, deltaTime);
                if (Mathf.Abs(speed) < 1f)
                    speed = 0f;
            }
            else if (inertia)
            {
                speed *= (float)Math.Pow(k_DecelerationRate, deltaTime);
                if (Mathf.Abs(speed) < 1f)
                    speed = 0f;
                position += speed * deltaTime;
            }
            else
            {
                speed = 0f;
            }
            return position;
        }

        static float SmoothDamp(float current, float target, ref float velocity, float smoothTime, float deltaTime)
        {
            smoothTime = Mathf.Max(0.0001f, smoothTime);
            float omega = 2f / smoothTime;
            float x = omega * deltaTime;
            float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
            float change = current - target;
            float temp = (velocity + omega * change) * deltaTime;
            velocity = (velocity - omega * temp) * exp;
            float output = target + (change + temp) * exp;
            if (target - current > 0f == output > target)
            {
                output = target;
                velocity = (output - target) / deltaTime;
            }
            return output;
        }

        static float RubberDelta(float overStretching, float viewSize)
        {
            return (1f - 1f / (Mathf.Abs(overStretching) * 0.55f / viewSize + 1f)) * viewSize * Mathf.Sign(overStretching);
        }

        float NormalizedPosition(int axis)
        {
            UpdateBounds();
            float contentMin = Get(m_ContentBounds.min, axis), viewMin = Get(m_ViewBounds.min, axis);
            float hidden = Get(m_ContentBounds.size, axis) - Get(m_ViewBounds.size, axis);
            if (hidden <= 0f)
                return viewMin > contentMin ? 1f : 0f;
            return (viewMin - contentMin) / hidden;
        }

        void SetNormalizedPosition(float value, int axis)
        {
            if (content == null)
                return;
            UpdateBounds();
            float hidden = Get(m_ContentBounds.size, axis) - Get(m_ViewBounds.size, axis);
            float contentMin = Get(m_ViewBounds.min, axis) - value * hidden;
            Vector3 local = content.localPosition;
            float newLocal = (axis == 0 ? local.x : local.y) + contentMin - Get(m_ContentBounds.min, axis);
            if (Mathf.Abs((axis == 0 ? local.x : local.y) - newLocal) > 0.01f)
            {
                if (axis == 0)
                {
                    local.x = newLocal;
                    m_Velocity.x = 0f;
                }
                else
                {
                    local.y = newLocal;
                    m_Velocity.y = 0f;
                }
                content.localPosition = local;
                UpdateBounds();
            }
        }

        static float Get(Vector3 v, int axis)
        {
            return axis == 0 ? v.x : v.y;
        }

        // The view's rect, and the content's corners in the view's space (grown to the view's size around the
        // content's pivot when smaller), as in Unity.
        void UpdateBounds()
        {
            Rect vr = viewRect.rect;
            m_ViewBounds = new Bounds(new Vector3(vr.center.x, vr.center.y, 0f), new Vector3(vr.width, vr.height, 0f));
            if (content == null)
            {
                m_ContentBounds = new Bounds();
                return;
            }
            Vector3[] corners = new Vector3[4];
            content.GetWorldCorners(corners);
            Matrix4x4 toView = viewRect.worldToLocalMatrix;
            Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
            foreach (Vector3 c in corners)
            {
                Vector3 p = toView.MultiplyPoint(c);
                min = Vector3.Min(min, p);
                max = Vector3.Max(max, p);
            }
            Vector3 size = max - min;
            Vector3 center = (min + max) * 0.5f;
            Vector2 pivot = content.pivot;
            float excessX = vr.width - size.x, excessY = vr.height - size.y;
            if (excessX > 0f)
            {
                center.x -= excessX * (pivot.x - 0.5f);
                size.x = vr.width;
            }
            if (excessY > 0f)
            {
                center.y -= excessY * (pivot.y - 0.5f);
                size.y = vr.height;
            }
            m_ContentBounds = new Bounds(center, size);
        }

        Vector2 CalculateOffset(Vector2 delta)
        {
            Vector2 offset = Vector2.zero;
            if (movementType == MovementType.Unrestricted)
                return offset;
            Vector2 min = m_ContentBounds.min, max = m_ContentBounds.max;
            Vector2 viewMin = m_ViewBounds.min, viewMax = m_ViewBounds.max;
            if (horizontal)
            {
                min.x += delta.x;
                max.x += delta.x;
                if (min.x > viewMin.x)
                    offset.x = viewMin.x - min.x;
                else if (max.x < viewMax.x)
                    offset.x = viewMax.x - max.x;
            }
            if (vertical)
            {
                min.y += delta.y;
                max.y += delta.y;
                if (max.y < viewMax.y)
                    offset.y = viewMax.y - max.y;
                else if (min.y > viewMin.y)
                    offset.y = viewMin.y - min.y;
            }
            return offset;
        }
    }
}
