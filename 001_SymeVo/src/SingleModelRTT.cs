using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One stage of XModelRTTMgr: a root holding a camera that looks along +z into its own texture, and the model
/// in front of it; the texture is the size of the RawImage that shows it.
/// </summary>
public class SingleModelRTT
{
    const int DefaultSize = 512;

    public GameObject root;
    public Camera camera;
    public RenderTexture texture;
    public GameObject model;
    public RawImage image;

    public SingleModelRTT(Vector3 stagePosition)
    {
        root = new GameObject("ModelRTT");
        root.transform.position = stagePosition;
        GameObject cam = new GameObject("Camera");
        cam.transform.SetParent(root.transform, false);
        camera = cam.AddComponent<Camera>();
        camera.clearFlags = CameraClearFlags.SolidColor;
    }

    public void Show(GameObject showModel, RawImage showImage, Vector3 position, Vector3 rotation)
    {
        Rect rect = ((RectTransform)showImage.transform).rect;
        int width = rect.width > 0f ? (int)rect.width : DefaultSize;
        int height = rect.height > 0f ? (int)rect.height : DefaultSize;
        if (texture == null || texture.width != width || texture.height != height)
        {
            if (texture != null)
            {
                texture.Release();
            }
            texture = new RenderTexture(width, height, 24);
            camera.targetTexture = texture;
        }
        if (model != null && model != showModel)
        {
            Object.Destroy(model);
        }
        model = showModel;
        model.transform.SetParent(root.transform, false);
        model.transform.localPosition = position;
        model.transform.localEulerAngles = rotation;
        image = showImage;
        image.texture = texture;
    }

    /// <summary>
    /// Takes the stage down with its model; the image shows nothing.
    /// </summary>
    public void Clear()
    {
        if (image != null && image.texture == texture)
        {
            image.texture = null;
        }
        if (root != null)
        {
            Object.Destroy(root);
        }
        if (texture != null)
        {
            texture.Release();
        }
    }
}
