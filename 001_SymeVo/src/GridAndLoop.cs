using UnityEngine;

/// <summary>
/// A grid that recycles a fixed set of item objects while it scrolls. It sits on the scroll view's
/// content; its children are the rows, cellHeight apart. Row w shows entry start + w, where start
/// follows how far the content has scrolled; onInitializeItem fills a row when its entry changes
/// (a row past maxIndex is the callback's to hide).
/// </summary>
public class GridAndLoop : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public float cellHeight = 40f;
    public int maxIndex;
    /// <summary>
    /// The entry that RePosGridLoop shows in the first row; -1 is the first entry.
    /// </summary>
    public int ForceStart = -1;
    public OnInitializeItem onInitializeItem;

    int mStart;
    bool mDirty;

    /// <summary>
    /// Back to the start, every row filled again in the next Update.
    /// </summary>
    public void RePosGridLoop()
    {
        ScrollTo(ForceStart >= 0 ? ForceStart : 0);
    }

    /// <summary>
    /// Scrolls so that the entry realIndex shows in the last row.
    /// </summary>
    public void TriggerUpdateItem(int realIndex)
    {
        ScrollTo(realIndex - transform.childCount + 1);
    }

    void ScrollTo(int start)
    {
        RectTransform content = (RectTransform)transform;
        content.anchoredPosition = new Vector2(content.anchoredPosition.x, Mathf.Max(0, start) * cellHeight);
        mDirty = true;
    }

    void Update()
    {
        int rows = transform.childCount;
        int start = Mathf.Clamp(Mathf.FloorToInt(((RectTransform)transform).anchoredPosition.y / cellHeight), 0, Mathf.Max(0, maxIndex - rows));
        if ((start == mStart && !mDirty) || onInitializeItem == null)
        {
            return;
        }
        mStart = start;
        mDirty = false;
        for (int w = 0; w < rows; w++)
        {
            Transform row = transform.GetChild(w);
            row.localPosition = new Vector3(0f, -(start + w) * cellHeight, 0f);
            row.gameObject.SetActive(true);
            onInitializeItem(row.gameObject, w, start + w);
        }
    }
}
