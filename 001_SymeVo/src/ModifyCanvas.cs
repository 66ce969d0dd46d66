using UnityEngine;

/// <summary>
/// Gives its object a canvas of its own drawn in sortingOrder, so a panel or effect can sit above or below
/// the others; the canvas is added if the object has none.
/// </summary>
public class ModifyCanvas : MonoBehaviour
{
    [SerializeField]
    int m_SortingOrder;

    public int sortingOrder
    {
        get { return m_SortingOrder; }
        set
        {
            m_SortingOrder = value;
            Apply();
        }
    }

    void Awake()
    {
        Apply();
    }

    void Apply()
    {
        Canvas canvas = GetComponent<Canvas>();
        if (canvas == null)
        {
            canvas = gameObject.AddComponent<Canvas>();
        }
        canvas.sortingOrder = m_SortingOrder;
    }
}
