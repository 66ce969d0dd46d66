/*
 * Fades a mask renderer in, holds it, then fades it out, while letting chosen objects draw over
 * it. Start sets the mask's shared material to render queue 3100, and while the mask is active the
 * whitelist methods raise the materials of listed objects to queue 3200. They reset those
 * materials to their shader's default queue when the objects are removed or the list is cleared.
 * StartToBlack begins the fade coroutine, or extends a fade already running. When the fade ends
 * the coroutine hides the mask and restores the collected materials. The materials list is a
 * shared scratch buffer that each method fills from renderers and then walks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SceneMask : MonoBehaviour
{
    /// <summary>
    /// Objects drawn above the mask while it is showing.
    /// </summary>
    public List<GameObject> whitelist;
    public float totalTime = 2;
    /// <summary>
    /// Length in seconds of the fade-in and of the fade-out within totalTime.
    /// </summary>
    public float fadeTime = 0.5f;
    public Color maskColor;
    List<Material> materials;
    /// <summary>
    /// True from StartToBlack until FadeToBlack finishes, and the whitelist methods change render
    /// queues only while it is set.
    /// </summary>
    bool isBlack;
    float timeCount;

    int propertyID;
    Material material;
    Renderer renderer;

    void Start()
    {
        renderer = GetComponent<Renderer>();
        if (renderer)
        {
            material = renderer.sharedMaterial;
            // Queue 3100 puts the mask after the default transparent queue, and whitelisted
            // materials at 3200 draw after it.
            material.renderQueue = 3100;
        }

        propertyID = Shader.PropertyToID("_TintColor");
        materials = new List<Material>();
    }


    public void AddWhitelist(GameObject obj)
    {
        try
        {
            // Without an active mask the object is only recorded, and FlushWhitelist raises it
            // later when a fade starts.
            if (isBlack && obj != null)
            {
                Renderer[] ps = obj.GetComponentsInChildren<Renderer>(false);
                for (int i = 0; i < ps.Length; i++)
                {
                    // Particle renderers give their single material and other renderers give all
                    // of theirs, which in Unity are per-renderer instances.
                    ParticleSystemRenderer particleSystemRenderer = ps[i] as ParticleSystemRenderer;
                    if (particleSystemRenderer)
                    {
                        materials.Add(particleSystemRenderer.material);
                    }
                    else
                    {
                        materials.AddRange(ps[i].materials);
                    }
                }

                for (int i = 0; i < materials.Count; i++)
                {
                    // The list is not cleared first here, so materials collected earlier are
                    // raised again along with the new ones.
                    materials[i].renderQueue = 3200;
                }
            }

            whitelist.Add(obj);
        }
        catch (Exception e)
        {
            Debugger.LogError(e.ToString());
        }
    }

    public void RemoveWhitelist(GameObject obj)
    {
        // Resets the removed object's materials to their shader's queue so they go back under the
        // mask.
        if (isBlack && obj != null)
        {
            materials.Clear();
            Renderer[] ps = obj.GetComponentsInChildren<Renderer>(false);
            for (int i = 0; i < ps.Length; i++)
            {
                ParticleSystemRenderer particleSystemRenderer = ps[i] as ParticleSystemRenderer;
                if (particleSystemRenderer)
                {
                    materials.Add(particleSystemRenderer.material);
                }
                else
                {
                    materials.AddRange(ps[i].materials);
                }
            }

            for (int i = 0; i < materials.Count; i++)
            {
                materials[i].renderQueue = materials[i].shader.renderQueue;
            }
        }

        // After removal the list is rebuilt from the remaining objects, which raises them again if
        // the mask is active.
        materials.Clear();
        whitelist.Remove(obj);
        FlushWhitelist();
    }

    public void ClearWhitlist()
    {
        if (isBlack)
        {
            materials.Clear();
            if (whitelist != null)
            {
                for (int i = 0; i < whitelist.Count; i++)
                {
                    GameObject o = whitelist[i];
                    if (o != null)
                    {
                        // Including inactive children here resets materials on renderers that are
                        // currently hidden too.
                        Renderer[] ps = o.GetComponentsInChildren<Renderer>(true);
                        for (int j = 0; j < ps.Length; j++)
                        {
                            ParticleSystemRenderer particleSystemRenderer = ps[j] as ParticleSystemRenderer;
                            if (particleSystemRenderer)
                            {
                                materials.Add(particleSystemRenderer.material);
                            }
                            else
                            {
                                materials.AddRange(ps[j].materials);
                            }
                        }
                    }
                }

                for (int i = 0; i < materials.Count; i++)
                {
                    materials[i].renderQueue = materials[i].shader.renderQueue;
                }
            }
        }

        whitelist.Clear();
    }

    public void FlushWhitelist()
    {
        if (isBlack)
        {
            materials.Clear();
            if (whitelist != null)
            {
                for (int i = 0; i < whitelist.Count; i++)
                {
                    GameObject o = whitelist[i];
                    if (o != null)
                    {
                        // Collects the current renderers of every listed object and raises their
                        // materials above the mask.
                        Renderer[] ps = o.GetComponentsInChildren<Renderer>();
                        for (int j = 0; j < ps.Length; j++)
                        {
                            ParticleSystemRenderer particleSystemRenderer = ps[j] as ParticleSystemRenderer;
                            if (particleSystemRenderer)
                            {
                                materials.Add(particleSystemRenderer.material);
                            }
                            else
                            {
                                materials.AddRange(ps[j].materials);
                            }
                        }
                    }
                }

                for (int i = 0; i < materials.Count; i++)
                {
                    materials[i].renderQueue = 3200;
                }
            }
        }
    }

    /// <summary>
    /// A fade that is already running is lengthened instead of restarted.
    /// </summary>
    public void StartToBlack(float time)
    {
        if (!isBlack)
        {
            isBlack = true;
            renderer.enabled = true;
            totalTime = time;
            timeCount = 0;
            materials.Clear();
            FlushWhitelist();
            // The fade runs through SymeVo.CoroutineManager.
            SymeVo.CoroutineManager.StartCoroutine(FadeToBlack());
        }
        else
        {
            // FadeToBlack rereads totalTime every frame, so the added time takes effect at once.
            totalTime += time;
        }
    }


    IEnumerator FadeToBlack()
    {
        if (material)
        {
            Color color = maskColor;
            // The alpha ramps up, holds and ramps down, for example with fadeTime 0.5, totalTime 2
            // and mask alpha 1 it is 0.5 at t = 0.25, 1 from 0.5 to 1.5, and 0.5 at t = 1.75.
            while (timeCount < totalTime)
            {
                timeCount += Time.deltaTime;
                if (timeCount < fadeTime)
                {
                    color.a = timeCount / fadeTime * maskColor.a;
                }
                else if ((timeCount > totalTime - fadeTime))
                {
                    color.a = (totalTime - timeCount) / fadeTime * maskColor.a;
                }
                else
                {
                    color.a = maskColor.a;
                }

                // The coroutine stops if the mask material is destroyed mid-fade.
                if (material == null) yield break;
                material.SetColor(propertyID, color);
                yield return null;
            }

            // After the fade the mask is hidden and the raised materials get their shader's
            // default queue back.
            renderer.enabled = false;
            for (int i = 0; i < materials.Count; i++)
            {
                Material m = materials[i];
                if (m && m.shader)
                {
                    m.renderQueue = m.shader.renderQueue;
                }
            }

            isBlack = false;
        }
    }

    /// <summary>
    /// Inspector context-menu entry that runs a 3-second fade.
    /// </summary>
    [ContextMenu("test")]
    void Test()
    {
        StartToBlack(3);
    }
}
