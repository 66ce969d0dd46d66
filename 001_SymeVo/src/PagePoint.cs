using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The dots under a paged view: one child dot for each page (the others hidden), the current page's toggle on.
/// </summary>
public class PagePoint : MonoBehaviour
{
    public void SetPoint(int count, int current)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            GameObject dot = transform.GetChild(i).gameObject;
            dot.SetActive(i < count);
            Toggle toggle = dot.GetComponent<Toggle>();
            if (toggle != null)
            {
                toggle.isOn = i == current;
            }
        }
    }
}
