// Stand-in for Unity's UnityEngine.CullingGroup (the engine is not on this machine): each frame it tests its
// bounding spheres against the target camera's view and reports the ones whose visibility changed.
using System;

namespace UnityEngine
{
    public struct BoundingSphere
    {
        public Vector3 position;
        public float radius;

        public BoundingSphere(Vector3 pos, float rad)
        {
            position = pos;
            radius = rad;
        }
    }

    /// <summary>
    /// Unity's event also carries the previous visibility and distance bands; here only index and
    /// isVisible are set.
    /// </summary>
    public struct CullingGroupEvent
    {
        public int index { get; internal set; }
        public bool isVisible { get; internal set; }
    }

    public class CullingGroup : IDisposable
    {
        public delegate void StateChanged(CullingGroupEvent sphere);

        BoundingSphere[] m_Spheres = new BoundingSphere[0];
        bool[] m_Visible = new bool[0];
        int m_Count;

        public StateChanged onStateChanged;
        public Camera targetCamera;

        public CullingGroup()
        {
            PlayerLoop.s_FrameHooks.Add(Update);
        }

        public void SetBoundingSpheres(BoundingSphere[] array)
        {
            m_Spheres = array;
            m_Visible = new bool[array.Length];
        }

        public void SetBoundingSphereCount(int count)
        {
            m_Count = count;
        }

        public bool IsVisible(int index)
        {
            return m_Visible[index];
        }

        public void Dispose()
        {
            PlayerLoop.s_FrameHooks.Remove(Update);
        }

        void Update()
        {
            for (int i = 0; i < m_Count; i++)
            {
                bool visible = targetCamera && Sees(targetCamera, m_Spheres[i]);
                if (visible == m_Visible[i])
                    continue;
                m_Visible[i] = visible;
                if (onStateChanged != null)
                    onStateChanged(new CullingGroupEvent { index = i, isVisible = visible });
            }
        }

        /// <summary>
        /// Approximates Unity's frustum culling: the centre's depth must lie within the clip planes
        /// widened by the radius, and its viewport point inside the viewport widened by the radius
        /// in viewport units.
        /// </summary>
        static bool Sees(Camera camera, BoundingSphere s)
        {
            Vector3 v = camera.WorldToViewportPoint(s.position);
            if (v.z < camera.nearClipPlane - s.radius || v.z > camera.farClipPlane + s.radius)
                return false;
            float h = camera.orthographic ? camera.orthographicSize : Mathf.Max(v.z, camera.nearClipPlane) * (float)Math.Tan(camera.fieldOfView * 0.5f * Mathf.Deg2Rad);
            float my = s.radius / (2f * h), mx = my / camera.aspect;
            return v.x >= -mx && v.x <= 1f + mx && v.y >= -my && v.y <= 1f + my;
        }
    }

    /// <summary>Editor drawing: nothing is drawn.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }

        public static void DrawWireCube(Vector3 center, Vector3 size)
        {
        }

        public static void DrawSphere(Vector3 center, float radius)
        {
        }

        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }
    }
}
