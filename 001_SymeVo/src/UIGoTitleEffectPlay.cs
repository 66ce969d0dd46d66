using System.Collections;
using UnityEngine;

/// <summary>
/// The effect of a title: its children come on one after another, spaceTime seconds apart, and stay on
/// until EndEffect. Init hides them all.
/// </summary>
public class UIGoTitleEffectPlay : MonoBehaviour
{
    public float spaceTime = 0.1f;

    Coroutine m_Playing;

    public void Init()
    {
        EndEffect();
    }

    public void PlayEffect()
    {
        EndEffect();
        m_Playing = StartCoroutine(Play());
    }

    public void EndEffect()
    {
        if (m_Playing != null)
        {
            StopCoroutine(m_Playing);
            m_Playing = null;
        }
        foreach (Transform child in transform)
        {
            child.gameObject.SetActive(false);
        }
    }

    IEnumerator Play()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            if (i > 0)
            {
                yield return new WaitForSeconds(spaceTime);
            }
            transform.GetChild(i).gameObject.SetActive(true);
        }
        m_Playing = null;
    }
}
