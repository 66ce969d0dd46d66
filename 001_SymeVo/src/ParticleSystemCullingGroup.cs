using UnityEngine;

/// <summary>
/// Put by PerfTuner on each particle system of the scene's art (m_particleSystem is set after OnEnable): a
/// culling group of one sphere at the system's place pauses it while the main camera doesn't see it and plays it
/// again when it does.
/// </summary>
public class ParticleSystemCullingGroup : MonoBehaviour
{
    public ParticleSystem m_particleSystem;

    CullingGroup m_cullingGroup = null;

    void OnEnable()
    {
        m_cullingGroup = new CullingGroup();
        m_cullingGroup.targetCamera = Camera.main;
        m_cullingGroup.SetBoundingSpheres(new BoundingSphere[] { new BoundingSphere(transform.position, 1f) });
        m_cullingGroup.SetBoundingSphereCount(1);
        m_cullingGroup.onStateChanged = OnStateChanged;
    }

    void Start()
    {
        // The group reports a sphere when it comes into view; until then the system stays paused.
        if (!m_cullingGroup.IsVisible(0))
            m_particleSystem.Pause();
    }

    void OnStateChanged(CullingGroupEvent sphere)
    {
        if (sphere.isVisible)
            m_particleSystem.Play();
        else
            m_particleSystem.Pause();
    }

    void OnDisable()
    {
        m_cullingGroup.Dispose();
        m_cullingGroup = null;
    }
}
