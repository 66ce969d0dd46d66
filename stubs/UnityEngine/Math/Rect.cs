// Stand-in for Unity's UnityEngine.Rect (the engine is not on this machine).
using System;
using System.Globalization;

namespace UnityEngine
{
    // x/y is the minimum corner; width and height may be negative as in Unity.
    public struct Rect : IEquatable<Rect>
    {
        float m_XMin;
        float m_YMin;
        float m_Width;
        float m_Height;

        public Rect(float x, float y, float width, float height)
        {
            m_XMin = x;
            m_YMin = y;
            m_Width = width;
            m_Height = height;
        }

        public Rect(Vector2 position, Vector2 size) : this(position.x, position.y, size.x, size.y)
        {
        }

        public float x { get { return m_XMin; } set { m_XMin = value; } }
        public float y { get { return m_YMin; } set { m_YMin = value; } }
        public float width { get { return m_Width; } set { m_Width = value; } }
        public float height { get { return m_Height; } set { m_Height = value; } }
        public Vector2 min => new Vector2(xMin, yMin);
        public Vector2 max => new Vector2(xMax, yMax);
        /// <summary>
        /// These getters order the edges, so a negative width or height still gives min at or below
        /// max, and Contains and Overlaps work on such rects. In Unity, xMin is x and xMax is x +
        /// width, so those checks fail there unless allowInverse is passed.
        /// </summary>
        public float xMin => Mathf.Min(m_XMin, m_XMin + m_Width);
        public float xMax => Mathf.Max(m_XMin, m_XMin + m_Width);
        public float yMin => Mathf.Min(m_YMin, m_YMin + m_Height);
        public float yMax => Mathf.Max(m_YMin, m_YMin + m_Height);

        public bool Contains(Vector2 point)
        {
            return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
        }

        // True when the interiors intersect; rectangles that only touch do not overlap.
        public bool Overlaps(Rect other)
        {
            return other.xMax > xMin && other.xMin < xMax && other.yMax > yMin && other.yMin < yMax;
        }

        public bool Equals(Rect o)
        {
            return m_XMin.Equals(o.m_XMin) && m_YMin.Equals(o.m_YMin) && m_Width.Equals(o.m_Width) && m_Height.Equals(o.m_Height);
        }

        public override bool Equals(object other) => other is Rect && Equals((Rect)other);

        public override int GetHashCode()
        {
            return m_XMin.GetHashCode() ^ (m_Width.GetHashCode() << 2) ^ (m_YMin.GetHashCode() >> 2) ^ (m_Height.GetHashCode() >> 1);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
        }
    }
}
