/*
 * Fades and shrinks this object according to its distance from rectCenter along one axis (y when
 * Vertical, else x), recomputed every frame in Update.
 */
using UnityEngine;

public class SlideZoom : MonoBehaviour
{


    #region 脚本参数
    public RectTransform rectCenter;
    public float NearDistance = 1;
    public float FarDistance = 20;
    public float FadeValue =0.5f;
    public float ScaleValue = 0.2f;

    public bool Vertical = true;
    private float distanceBetweenNearFar;
    private float distanceToCenter;
    #endregion

    CanvasGroup canvasMgr;
	// Use this for initialization
	void Start () {
        canvasMgr = gameObject.GetComponent<CanvasGroup>();
        if (canvasMgr == null)
        {
            canvasMgr = gameObject.AddComponent<CanvasGroup>();
        }

        // The Near-Far span is computed once in Start, so changing either distance afterwards does
        // not change it.
        distanceBetweenNearFar = FarDistance - NearDistance;
        Debugger.Log("distanceBetweenNearFar is " + distanceBetweenNearFar);
	}
	
	// Update is called once per frame
	void Update () {

        UnityEngine.Vector3 rectCenterer= rectCenter.transform.position;
        UnityEngine.Vector3 objPostion = gameObject.transform.position;

        if (Vertical)
            distanceToCenter = Mathf.Abs(rectCenterer.y - objPostion.y);
        else
            distanceToCenter = Mathf.Abs(rectCenterer.x - objPostion.x);


        float distanceFarCenter = distanceToCenter - NearDistance;

        //倍率
        float magnification = distanceFarCenter / distanceBetweenNearFar;

        // The ratio is clamped to 0..1. Example: Near 1 and Far 20 give a span of 19; a distance
        // of 10.5 gives 0.5, so with FadeValue 0.5 and ScaleValue 0.2 alpha is 0.75 and scale 0.9.
        if (magnification < 0)
        {
            magnification = 0;
        }
        if (magnification > 1)
        {
            magnification = 1;
        }
        canvasMgr.alpha = 1 - magnification * FadeValue;

        gameObject.transform.localScale = Vector3.one * (1 - magnification * ScaleValue);

	}
}
