using System.Collections;
using UnityEngine;

/// <summary>
/// Holds an effect back: its children are hidden when it is enabled and shown delayTime seconds later.
/// </summary>
public class Fx_Delay : MonoBehaviour
{
    public float delayTime;

    void OnEnable()
    {
        SetChildrenActive(false);
        StartCoroutine(ShowLater());
    }

    IEnumerator ShowLater()
    {
        yield return new WaitForSeconds(delayTime);
        SetChildrenActive(true);
    }

    void SetChildrenActive(bool active)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(active);
        }
    }
}
