// Stand-in for Unity's UnityEngine.Camera (the engine is not on this machine): projection between world,
// screen and viewport points, the view matrix, the settings and buffers it is given; Render draws nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        public float orthographicSize = 5f;
        public bool orthographic;
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public float depth;
        public int cullingMask = -1;
        public RenderTexture targetTexture;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;

        bool m_CustomView;
        Matrix4x4 m_WorldToCamera;
        readonly List<KeyValuePair<Rendering.CameraEvent, Rendering.CommandBuffer>> m_CommandBuffers =
            new List<KeyValuePair<Rendering.CameraEvent, Rendering.CommandBuffer>>();

        /// <summary>The view matrix: from the transform (z flipped) unless set; ResetWorldToCameraMatrix goes back.</summary>
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                if (m_CustomView)
                    return m_WorldToCamera;
                return Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f, 1f, -1f)) * transform.localToWorldMatrix.inverse;
            }
            set
            {
                m_WorldToCamera = value;
                m_CustomView = true;
            }
        }

        public void ResetWorldToCameraMatrix()
        {
            m_CustomView = false;
        }

        public RenderBuffer colorBuffer { get; private set; }
        public RenderBuffer depthBuffer { get; private set; }

        public void SetTargetBuffers(RenderBuffer colorBuffer, RenderBuffer depthBuffer)
        {
            this.colorBuffer = colorBuffer;
            this.depthBuffer = depthBuffer;
        }

        public void AddCommandBuffer(Rendering.CameraEvent evt, Rendering.CommandBuffer buffer)
        {
            m_CommandBuffers.Add(new KeyValuePair<Rendering.CameraEvent, Rendering.CommandBuffer>(evt, buffer));
        }

        public void RemoveCommandBuffer(Rendering.CameraEvent evt, Rendering.CommandBuffer buffer)
        {
            m_CommandBuffers.Remove(new KeyValuePair<Rendering.CameraEvent, Rendering.CommandBuffer>(evt, buffer));
        }

        /// <summary>Takes the other camera's settings (its transform too, as Unity does).</summary>
        public void CopyFrom(Camera other)
        {
            orthographicSize = other.orthographicSize;
            orthographic = other.orthographic;
            fieldOfView = other.fieldOfView;
            nearClipPlane = other.nearClipPlane;
            farClipPlane = other.farClipPlane;
            depth = other.depth;
            cullingMask = other.cullingMask;
            targetTexture = other.targetTexture;
            clearFlags = other.clearFlags;
            transform.position = other.transform.position;
            transform.rotation = other.transform.rotation;
        }

        public static Camera main
        {
            get
            {
                foreach (Camera c in FindObjectsOfType<Camera>())
                {
                    if (c.enabled && c.CompareTag("MainCamera"))
                        return c;
                }
                return null;
            }
        }

        public int pixelWidth
        {
            get { return targetTexture != null ? targetTexture.width : Screen.width; }
        }

        public int pixelHeight
        {
            get { return targetTexture != null ? targetTexture.height : Screen.height; }
        }

        /// <summary>
        /// In this stub aspect is read-only. In Unity it can also be set, which overrides the
        /// width-to-height ratio until ResetAspect is called.
        /// </summary>
        public float aspect
        {
            get { return pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight; }
        }

        public void Render()
        {
        }

        Vector2 HalfExtent(float distance)
        {
            float h = orthographic ? orthographicSize : distance * (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(h * aspect, h);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector2 half = HalfExtent(position.z);
            Vector3 local = new Vector3((position.x * 2f - 1f) * half.x, (position.y * 2f - 1f) * half.y, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 half = HalfExtent(local.z);
            float x = half.x == 0f ? 0f : local.x / half.x;
            float y = half.y == 0f ? 0f : local.y / half.y;
            return new Vector3((x + 1f) * 0.5f, (y + 1f) * 0.5f, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            if (orthographic)
                return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), transform.forward);
            Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, 1f));
            // For a perspective camera this ray starts at the camera's position, unlike Unity,
            // whose ray starts on the near clip plane.
            return new Ray(transform.position, far - transform.position);
        }
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    public enum DeviceOrientation
    {
        Unknown = 0,
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4,
        FaceUp = 5,
        FaceDown = 6
    }

    public struct Resolution
    {
        public int width;
        public int height;
    }

    /// <summary>The screen's size is a setting of the host (1280x720 unless set).</summary>
    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;

        public static Resolution currentResolution
        {
            get { return new Resolution { width = width, height = height }; }
        }

        /// <summary>
        /// The fullscreen flag is ignored here, unlike Unity, which also switches the window's
        /// fullscreen mode.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }

        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            SetResolution(width, height, fullscreen);
        }
    }

    /// <summary>The device is this machine.</summary>
    public static class SystemInfo
    {
        public static int processorCount
        {
            get { return System.Environment.ProcessorCount; }
        }

        /// <summary>
        /// Returns the operating system's version string, unlike Unity, which returns the device's
        /// model name.
        /// </summary>
        public static string deviceModel
        {
            get { return System.Environment.OSVersion.ToString(); }
        }

        /// <summary>
        /// Returns the machine's name, unlike Unity, which returns an identifier generated for the
        /// device.
        /// </summary>
        public static string deviceUniqueIdentifier
        {
            get { return System.Environment.MachineName; }
        }

        public static bool supportsImageEffects
        {
            get { return true; }
        }
    }
}
