/*
 * Fades the water plane by how far the terrain under the close-up camera's view lies below it. A
 * forward ray of up to 30 units finds the terrain, and the deeper the hit point sits below the
 * plane, the lower _Alpha becomes.
 */
using UnityEngine;

public class WaterPlaneFader : MonoBehaviour
{
    MeshRenderer _waterMeshRenderer;
    Material _waterMaterial;
    GameObject _camGo;
    int _terrainMask;

    // Use this for initialization
    void Start()
    {
        _waterMeshRenderer = this.GetComponent<MeshRenderer>();
        // Changing the shared material affects every renderer that uses it.
        _waterMaterial = _waterMeshRenderer.sharedMaterial;
        _terrainMask = (1 << LayerMask.NameToLayer("Terrain"));
    }

    // Update is called once per frame
    void Update()
    {
        if (_waterMaterial)
        {
            if (!_camGo)      
                _camGo = GameObject.Find("Camera-CloseUp");
            if (_camGo)
            {     
                float alpha = 1;  
                RaycastHit hit;
                var cam = _camGo.transform;
                if (Physics.Raycast(new Ray(cam.position, cam.forward), out hit, 30, _terrainMask))
                {
                    float waterLevel = hit.point.y - this.transform.position.y;
                    // Depth is scaled over 6 units: terrain 3 units below gives alpha 0.5, and 6
                    // or more gives 0. At or above the plane, or with no hit, alpha stays 1.
                    if (waterLevel < 0)
                        alpha = 1f + Mathf.Clamp(waterLevel / 6f, -1, 0);
                }
                _waterMaterial.SetFloat("_Alpha", alpha);
            }
        }
    }
}
