using UnityEngine;

/// <summary>
/// Put by PerfTuner on each particle system of the scene's art, to be culled when out of view; m_particleSystem
/// is the system it stands for.
/// </summary>
public class ParticleSystemCullingGroup : MonoBehaviour
{
    public ParticleSystem m_particleSystem;
}
