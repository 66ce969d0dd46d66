/*
 * Produces a blurred background. BlurBG renders the close-up camera once into MaskRT with its
 * BlurEffect on, then hides the camera, shows rawImage, and switches to white ambient light with
 * fog off. BlurHide undoes this, restoring the light and fog values this instance saved in BlurBG,
 * so both calls should be made on the same instance.
 */
using UnityEngine;

public class UIBloom : MonoBehaviour {

    /// <summary>
    /// Static, so the camera and effect found by one instance are shared by all.
    /// </summary>
    static Camera mCamera;
    static Camera mCameraUI;
    static BlurEffect blurEffect;
    static BlurEffect blurEffectUI;

    public UnityEngine.UI.RawImage rawImage;
    public UnityEngine.UI.RawImage rawImageUI;
    public RenderTexture MaskRT;

    private bool isHasFog;
    private Color oldAmbientColor;

    public void BlurBG()
    {
        // The camera is looked up by scene path only the first time; any failure disables this
        // component and returns.
        if (mCamera == null)
        {
            GameObject goCamera = GameObject.Find("Program/CameraControl/Camera-CloseUp");
            if (goCamera == null)
            {
                Debugger.LogError("not find Camera-CloseUp");
                this.enabled = false;
                return;
            }
            mCamera = goCamera.GetComponent<Camera>();
            BlurEffect[] be = goCamera.GetComponentsInChildren<BlurEffect>(true);
            if (be == null || be.Length == 0)
            {
                Debugger.LogError("not find blurEffect");
                this.enabled = false;
                return;
            }
            blurEffect = be[0];
            blurEffect.callback = new BlurEffect.BlurCallBack(this.BlurEndCallBack);
        }
        else
        {
            // The effect is fetched again on later calls, so its callback points at the instance
            // that called BlurBG most recently.
            BlurEffect[] be = mCamera.gameObject.GetComponentsInChildren<BlurEffect>(true);
            if (be == null || be.Length == 0)
            {
                Debugger.Log("not find blurEffect");
                this.enabled = false;
                return;
            }
            blurEffect = be[0];
            blurEffect.callback = new BlurEffect.BlurCallBack(this.BlurEndCallBack);
        }

        if (rawImage == null)
        {
            Debugger.Log("not find rawImage");
            this.enabled = false;
            return;
        }

        blurEffect.enabled = true;
        // A single Render into MaskRT captures the frame that the raw image displays, after which
        // the camera is switched off.
        mCamera.targetTexture = MaskRT;
        mCamera.Render();
        if (mCamera != null)
        {
            mCamera.gameObject.SetActive(false);
        }
        if (rawImage != null)
        {
            rawImage.gameObject.SetActive(true);
        }
        
        // The previous ambient colour and fog state are saved before being overridden.
        oldAmbientColor = RenderSettings.ambientLight;
        RenderSettings.ambientLight = Color.white;
        isHasFog = RenderSettings.fog;
        if(isHasFog)
        {
            RenderSettings.fog = false;
        }
    }
    /// <summary>
    /// Turns the effect off, sends the camera back to the screen and reactivates it; rawImage is
    /// not hidden here.
    /// </summary>
    public void BlurHide()
    {
        if (blurEffect != null && blurEffect.enabled)
        {
            blurEffect.enabled = false;
        }
        if (mCamera != null)
        {
            mCamera.targetTexture = null;
            mCamera.gameObject.SetActive(true);
        }
        RenderSettings.fog = isHasFog;
        RenderSettings.ambientLight = oldAmbientColor;
    }

    /// <summary>
    /// Assigned as the BlurEffect callback in BlurBG; it repeats BlurBG's camera-off and
    /// rawImage-on steps.
    /// </summary>
    public void BlurEndCallBack()
    {
        if (mCamera != null)
        {
            mCamera.gameObject.SetActive(false);
        }
        if (rawImage != null)
        {
            rawImage.gameObject.SetActive(true);
        }
    }
}
