using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A scroll view that shows whether there is more to see: TopImageGO while content is hidden above (left,
/// for a horizontal one), bottomImageGO while content is hidden below (right). scrollSpace is how far the
/// content can move (content length less view length; nothing to show at 0). Each move of the content
/// updates the images and hands the normalized position to luafuc.
/// </summary>
public class UIScrollRectEvent : ScrollRect
{
    const float Edge = 0.01f;

    public GameObject TopImageGO;
    public GameObject bottomImageGO;
    public float scrollSpace;
    public LuaFunction luafuc;

    public UIScrollRectEvent() : base()
    {
        onValueChanged.AddListener(delegate(Vector2 position) {
            TriggerValueChanged();
        });
    }

    public void TriggerValueChanged()
    {
        if (vertical)
        {
            SetBottomImage();
        }
        else
        {
            SetHorImage();
        }
        if (luafuc != null)
        {
            luafuc.Call(vertical ? verticalNormalizedPosition : horizontalNormalizedPosition);
        }
    }

    /// <summary>
    /// scrollSpace for content of that length along the scroll axis.
    /// </summary>
    public void CaluateScrollSpace(float contentLength)
    {
        RectTransform view = viewport != null ? viewport : (RectTransform)transform;
        float viewLength = vertical ? view.rect.height : view.rect.width;
        scrollSpace = Mathf.Max(0f, contentLength - viewLength);
        TriggerValueChanged();
    }

    public void SetCurrNormalizedPosition(float position)
    {
        if (vertical)
        {
            verticalNormalizedPosition = position;
        }
        else
        {
            horizontalNormalizedPosition = position;
        }
        TriggerValueChanged();
    }

    public void SetHorImage()
    {
        float position = horizontalNormalizedPosition;
        ShowImages(scrollSpace > 0f && position > Edge, scrollSpace > 0f && position < 1f - Edge);
    }

    public void SetBottomImage()
    {
        float position = verticalNormalizedPosition;
        if (position >= 1f - Edge)
        {
            SetTopImageDown();
        }
        else if (position <= Edge)
        {
            SetBottomImageDown();
        }
        else
        {
            ShowImages(scrollSpace > 0f, scrollSpace > 0f);
        }
    }

    /// <summary>
    /// At the bottom: only the image of the content above.
    /// </summary>
    public void SetBottomImageDown()
    {
        ShowImages(scrollSpace > 0f, false);
    }

    /// <summary>
    /// At the top: only the image of the content below.
    /// </summary>
    public void SetTopImageDown()
    {
        ShowImages(false, scrollSpace > 0f);
    }

    void ShowImages(bool top, bool bottom)
    {
        if (TopImageGO != null)
        {
            TopImageGO.SetActive(top);
        }
        if (bottomImageGO != null)
        {
            bottomImageGO.SetActive(bottom);
        }
    }
}
