// Stand-in for DOTween's path plugin (DG.Tweening.Plugins.Core; the library is not on this machine): moves a
// Transform's position along waypoints from where it stands when the tween starts, at constant speed. Linear
// paths are straight segments, CatmullRom ones a Catmull-Rom curve through the points; PathMode (orientation)
// is not applied.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Plugins.Core
{
    /// <summary>
    /// Moves its target by arc length along a chain of points, built at startup from the current
    /// position followed by the waypoints.
    /// </summary>
    internal sealed class PathTweener : Tweener
    {
        /// <summary>
        /// Chords per Catmull-Rom span, fixed here; DOTween's DOPath takes this as its resolution
        /// argument, 10 by default.
        /// </summary>
        const int Subdivisions = 10;
        readonly Transform m_Target;
        readonly Vector3[] m_Waypoints;
        readonly bool m_Curved;
        readonly List<Vector3> m_Points = new List<Vector3>();
        readonly List<float> m_Lengths = new List<float>();

        internal PathTweener(Transform target, Vector3[] waypoints, float duration, PathType type)
        {
            m_Target = target;
            m_Waypoints = waypoints;
            m_Curved = type == PathType.CatmullRom;
            this.duration = duration;
        }

        internal override void Startup()
        {
            List<Vector3> c = new List<Vector3>();
            c.Add(m_Target.position);
            c.AddRange(m_Waypoints);
            m_Points.Clear();
            m_Points.Add(c[0]);
            for (int i = 0; i + 1 < c.Count; i++)
            {
                if (!m_Curved)
                {
                    m_Points.Add(c[i + 1]);
                    continue;
                }
                Vector3 p0 = c[i > 0 ? i - 1 : i], p1 = c[i], p2 = c[i + 1], p3 = c[i + 2 < c.Count ? i + 2 : i + 1];
                for (int j = 1; j <= Subdivisions; j++)
                {
                    float t = (float)j / Subdivisions;
                    m_Points.Add(0.5f * (2f * p1 + (p2 - p0) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * (t * t)
                        + (3f * p1 - p0 - 3f * p2 + p3) * (t * t * t)));
                }
            }
            m_Lengths.Clear();
            m_Lengths.Add(0f);
            for (int i = 1; i < m_Points.Count; i++)
                m_Lengths.Add(m_Lengths[i - 1] + (m_Points[i] - m_Points[i - 1]).magnitude);
        }

        internal override void Apply(float t)
        {
            float d = Mathf.Clamp01(t) * m_Lengths[m_Lengths.Count - 1];
            int i = 1;
            while (i < m_Points.Count - 1 && m_Lengths[i] < d)
                i++;
            if (i >= m_Points.Count)
            {
                m_Target.position = m_Points[0];
                return;
            }
            float seg = m_Lengths[i] - m_Lengths[i - 1];
            float f = seg > 0f ? (d - m_Lengths[i - 1]) / seg : 1f;
            m_Target.position = m_Points[i - 1] + (m_Points[i] - m_Points[i - 1]) * f;
        }
    }
}
