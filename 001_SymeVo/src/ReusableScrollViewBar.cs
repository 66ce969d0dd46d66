/*
 * Adapts a sibling Scrollbar to the list's units. Value is inverted and scaled by MaxValue, so
 * list value 0 shows at scrollbar value 1 and MaxValue shows at 0. Drag state is tracked and
 * exposed through IsDrag.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Scrollbar))]
public class ReusableScrollViewBar : MonoBehaviour, IDragHandler, IEndDragHandler
{
    Scrollbar m_scrollbar;
    bool m_isDrag;
    /// <summary>
    /// Stays 1 until the list sets its computed maximum.
    /// </summary>
    float m_max = 1;

    public void OnDrag(PointerEventData eventData)
    {
        m_isDrag = true;
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        m_isDrag = false;
    }

    public bool IsDrag
    {
        get { return m_isDrag; }
    }

    public void AddOnValueChangedListner(UnityAction<float> action)
    {
        Scrollbar.onValueChanged.AddListener(action);
    }

    public float Value
    {
        get
        {
            // Example: with max 0.5 and scrollbar value 0.4, the list value is (1 − 0.4) × 0.5 =
            // 0.3.
            return (1 - Scrollbar.value) * m_max;
        }
        set
        {
            Scrollbar.value = 1 - value / m_max;
        }
    }

    public float MaxValue
    {
        set
        {
            m_max = value;
        }
    }

    public float Size
    {
        get
        {
            return Scrollbar.size;
        }
        set
        {
            // Size is clamped to 0..1 before it reaches the Scrollbar.
            Scrollbar.size = Mathf.Clamp01(value);
        }
    }

    private Scrollbar Scrollbar
    {
        get
        {
            if (m_scrollbar == null)
            {
                m_scrollbar = GetComponent<Scrollbar>();
            }

            return m_scrollbar;
        }
    }
}
