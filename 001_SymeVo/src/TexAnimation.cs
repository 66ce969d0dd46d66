using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Flips the renderer's main texture through animationInfos, each shown for its lifeTime seconds, and starts
/// over after the last.
/// </summary>
public class TexAnimation : MonoBehaviour
{
    [Serializable]
    public class AnimationInfo
    {
        public Texture texture;
        public float lifeTime;
    }

    public List<AnimationInfo> animationInfos = new List<AnimationInfo>();

    int m_Index = -1;
    float m_Left;
    Material m_Material;

    void Start()
    {
        Renderer r = GetComponent<Renderer>();
        m_Material = r != null ? r.material : null;
    }

    void Update()
    {
        if (m_Material == null || animationInfos.Count == 0)
        {
            return;
        }
        m_Left -= Time.deltaTime;
        for (int guard = 0; m_Left <= 0f && guard < animationInfos.Count; guard++)
        {
            m_Index = (m_Index + 1) % animationInfos.Count;
            m_Left += animationInfos[m_Index].lifeTime;
        }
        m_Material.mainTexture = animationInfos[m_Index].texture;
    }
}
