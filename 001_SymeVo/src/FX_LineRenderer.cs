/*
 * Stretches a two-point LineRenderer between two transforms every frame, and in edit mode as well.
 * It hides the line whenever either end is unassigned.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent (typeof(LineRenderer))]
public class FX_LineRenderer : MonoBehaviour
{
    public Transform transformA;
    public Transform transformB;

    /// <summary>
    /// LineRenderer
    /// </summary>
    private LineRenderer _lineRenderer;

    public LineRenderer LineRenderer
    {
        get
        {
            return _lineRenderer;
        }
    }
	
    void Awake()
    {
        _lineRenderer = gameObject.GetComponent<LineRenderer>();
    }

    void Update() 
    {
        if (_lineRenderer == null)
        {
            return;
        }

        if (transformA == null || transformB == null)
        {
            // The renderer stays hidden until both ends are set again; the next Update with both
            // present turns it back on.
            _lineRenderer.enabled = false;
            return;
        }
		
        _lineRenderer.enabled = true;
        // Only indices 0 and 1 are written, so the LineRenderer is expected to have two positions.
        _lineRenderer.SetPosition(0, transformA.position);
        _lineRenderer.SetPosition(1, transformB.position);
    }
}
