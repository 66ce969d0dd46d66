/*
 * Feeds the seconds elapsed since Start into the renderer's material as _CurTime each frame, and
 * destroys that material when the object is destroyed.
 */
using UnityEngine;

public class DissolveTime : MonoBehaviour
{
    private float StartTime;
    private Material curMat;
    // Use this for initialization
    void Start()
    {
        Renderer render = gameObject.GetComponent<Renderer>();
        // Renderer.material gives this renderer its own material instance, which is why OnDestroy
        // destroys it.
        curMat = render.material;
        StartTime = 0f;
    }
	
    // Update is called once per frame
    void Update()
    {
        if (curMat == null)
        {
            return;
        }
        StartTime += Time.deltaTime;
        curMat.SetFloat("_CurTime", StartTime);
    }

    private void OnDestroy()
    {
        if (curMat != null)
        {
            Object.Destroy(curMat);
        }
    }
}
