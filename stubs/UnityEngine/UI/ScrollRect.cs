// Stand-in for Unity's UnityEngine.UI.ScrollRect (the engine is not on this machine). The content is a child of
// the scroll rect, neither turned nor scaled, and is in place when it covers the view (or, when smaller, lies
// inside it). Dragging moves the content with the pointer: past an end, half as far when Elastic, not at all when
// Clamped. After a release LateUpdate draws an Elastic content back into place, the most of the way in elasticity
// seconds, or carries it on at the speed of the drag, slowing to rest (inertia); onValueChanged gets the
// normalized position whenever it changed.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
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

        // Not serialized, like Unity's runtime listeners: a copy keeps what its own constructor added.
        [NonSerialized]
        readonly ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        Vector2 m_PointerStartLocalCursor;
        Vector2 m_ContentStartPosition;
        Vector2 m_Velocity;
        bool m_Dragging;
        Vector2 m_PrevPosition;
        Vector2 m_PrevNormalized;

        protected ScrollRect()
        {
        }

        public RectTransform content { get; set; }
        public RectTransform viewport { get; }
        public bool horizontal { get; } = true;
        public bool vertical { get; } = true;
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public float elasticity { get; } = 0.1f;

        public ScrollRectEvent onValueChanged
        {
            get { return m_OnValueChanged; }
        }

        public Vector2 velocity
        {
            get { return m_Velocity; }
            set { m_Velocity = value; }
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

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive())
                return;
            RectTransformUtility.ScreenPointToLocalPointInRectangle((RectTransform)transform, eventData.position, eventData.pressEventCamera, out m_PointerStartLocalCursor);
            m_ContentStartPosition = content.anchoredPosition;
            m_Dragging = true;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!m_Dragging || eventData.button != PointerEventData.InputButton.Left || !IsActive())
                return;
            Vector2 localCursor;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle((RectTransform)transform, eventData.position, eventData.pressEventCamera, out localCursor))
                return;
            Vector2 position = m_ContentStartPosition + (localCursor - m_PointerStartLocalCursor);
            Vector2 back = Offset(position - content.anchoredPosition);
            SetContentAnchoredPosition(position + (movementType == MovementType.Elastic ? back * 0.5f : back));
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
                content.anchoredPosition = position;
        }

        protected virtual void LateUpdate()
        {
            if (content == null)
                return;
            float deltaTime = Time.unscaledDeltaTime;
            Vector2 back = Offset(Vector2.zero);
            if (m_Dragging)
            {
                if (deltaTime > 0f)
                    m_Velocity = (content.anchoredPosition - m_PrevPosition) / deltaTime;
            }
            else if (movementType == MovementType.Elastic && back != Vector2.zero)
            {
                m_Velocity = Vector2.zero;
                float share = 1f - (float)Math.Exp(-2f * deltaTime / Mathf.Max(0.0001f, elasticity));
                SetContentAnchoredPosition(content.anchoredPosition + (back.sqrMagnitude < 1f ? back : back * share));
            }
            else if (m_Velocity != Vector2.zero)
            {
                // The speed falls to a seventh each second, and to none below 1 a second.
                m_Velocity *= (float)Math.Exp(-2f * deltaTime);
                if (m_Velocity.sqrMagnitude < 1f)
                    m_Velocity = Vector2.zero;
                Vector2 move = m_Velocity * deltaTime;
                if (movementType == MovementType.Clamped)
                    move += Offset(move);
                SetContentAnchoredPosition(content.anchoredPosition + move);
            }
            m_PrevPosition = content.anchoredPosition;
            Vector2 normalized = new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition);
            if (normalized != m_PrevNormalized)
            {
                m_PrevNormalized = normalized;
                m_OnValueChanged.Invoke(normalized);
            }
        }

        // On one axis, in the scroll rect's space: how far the view's low edge is above the content's, and its high
        // edge above the content's (a move of the content by d takes d from both).
        void Gaps(int axis, out float low, out float high)
        {
            Rect c = content.rect, v = ((RectTransform)transform).rect;
            float at = axis == 0 ? content.localPosition.x : content.localPosition.y;
            low = (axis == 0 ? v.xMin - c.xMin : v.yMin - c.yMin) - at;
            high = (axis == 0 ? v.xMax - c.xMax : v.yMax - c.yMax) - at;
        }

        // The shortest move that puts the content in place once it has moved by move (none when Unrestricted, and
        // none on an axis that doesn't scroll).
        Vector2 Offset(Vector2 move)
        {
            Vector2 back = Vector2.zero;
            if (movementType == MovementType.Unrestricted)
                return back;
            float low, high;
            if (horizontal)
            {
                Gaps(0, out low, out high);
                back.x = Mathf.Clamp(0f, Mathf.Min(low, high) - move.x, Mathf.Max(low, high) - move.x);
            }
            if (vertical)
            {
                Gaps(1, out low, out high);
                back.y = Mathf.Clamp(0f, Mathf.Min(low, high) - move.y, Mathf.Max(low, high) - move.y);
            }
            return back;
        }

        // 0 with the content's low edge on the view's, 1 with its high edge on the view's.
        float NormalizedPosition(int axis)
        {
            if (content == null)
                return 0f;
            float low, high;
            Gaps(axis, out low, out high);
            return low == high ? 0f : low / (low - high);
        }

        void SetNormalizedPosition(float value, int axis)
        {
            if (content == null)
                return;
            float low, high;
            Gaps(axis, out low, out high);
            float move = low - value * (low - high);
            Vector3 local = content.localPosition;
            if (axis == 0)
            {
                local.x += move;
                m_Velocity.x = 0f;
            }
            else
            {
                local.y += move;
                m_Velocity.y = 0f;
            }
            content.localPosition = local;
        }
    }
}
